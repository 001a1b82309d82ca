/*
 * Declares the platform repository as a generic repository keyed by ID.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.PlatformModel.Repository
{
    public interface IPlatformRepository : IRepository<Platform, ID>
    {
    }
}
