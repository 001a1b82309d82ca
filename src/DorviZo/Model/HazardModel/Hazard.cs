/*
 * Hazard aggregate keyed by ID whose only state is a damage output set once at construction.
 */
using DorviZo.Model.Common;
using Shared.DDDUtils;

namespace DorviZo.Model.HazardModel
{
    public class Hazard : Entity<ID>, IAggregateRoot
    {
        //Atribbutes
        public DamageOutput DamageOutput { get; private set; }
        //Constructors
        public Hazard(ID id, DamageOutput damageOutput)
        {
            this.ID = id;
            this.DamageOutput = damageOutput;
        }
    }
}
