/*
 * Converts Hazard to HazardDTO and back; rebuilding DamageOutput rejects a negative damage value
 * with ArgumentException.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.HazardModel.DTO
{
    public class HazardMapper
    {
        public HazardDTO ToDTO(Hazard hazard)
        {
            return new HazardDTO(hazard.ID.Value, hazard.DamageOutput.Value);
        }
        public Hazard ToEntity(HazardDTO hazardDTO)
        {
            return new Hazard(new ID(hazardDTO.ID), new DamageOutput(hazardDTO.DamageOutput));
        }
    }
}
