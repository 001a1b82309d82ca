/*
 * Platform aggregate whose only state is its ID.
 */
using DorviZo.Model.Common;
using Shared.DDDUtils;

namespace DorviZo.Model.PlatformModel
{
    public class Platform : Entity<ID>, IAggregateRoot
    {
        public Platform(ID id)
        {
            this.ID = id;
        }
    }
}
