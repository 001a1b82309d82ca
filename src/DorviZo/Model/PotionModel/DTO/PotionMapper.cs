/*
 * Converts Potion to PotionDTO and back, storing the heal amount in a Health value, which accepts
 * any double.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.PotionModel.DTO
{
    public class PotionMapper
    {
        public PotionDTO ToDTO(Potion potion)
        {
            return new PotionDTO(potion.ID.Value, potion.Heal.Value);
        }
        public Potion ToEntity(PotionDTO potionDTO)
        {
            return new Potion(new ID(potionDTO.ID), new Health(potionDTO.Heal));
        }
    }
}
