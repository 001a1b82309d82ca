/*
 * Flat potion carrier holding the ID text and its heal amount as a double.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.PotionModel.DTO
{
    public class PotionDTO
    {
        public string ID { get; set; }
        public double Heal { get; set; }
        public PotionDTO(string id, double heal)
        {
            this.ID = id;
            this.Heal = heal;
        }
    }
}
