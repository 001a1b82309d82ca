/*
 * Potion aggregate: an ID-keyed entity holding the Health amount it restores, set once through the
 * constructor.
 */
using DorviZo.Model.Common;
using Shared.DDDUtils;

namespace DorviZo.Model.PotionModel
{
    public class Potion : Entity<ID>, IAggregateRoot
    {
        public Health Heal { get; private set; }

        public Potion(ID id, Health heal)
        {
            ID = id;
            Heal = heal;
        }
    }
}
