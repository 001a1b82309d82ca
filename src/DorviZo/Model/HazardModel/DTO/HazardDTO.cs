/*
 * Flat hazard carrier holding the ID text and the damage output as a raw double.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.HazardModel.DTO
{
    public class HazardDTO
    {
        public string ID { get; set; }
        public double DamageOutput { get; set; }
        public HazardDTO(string id, double damageOutput)
        {
            this.ID = id;
            this.DamageOutput = damageOutput;
        }
    }
}
