/*
 * Flat path carrier: ID, category label and coin IDs as strings, with equality based on ID alone.
 */
using System.Collections.Generic;

namespace DorviZo.Model.MonitoringSectionModel.DTO
{
    public class PathDTO
    {
        public string ID { get; set; }
        public string Category { get; set; }
        public List<string> Coins { get; set; }
        public PathDTO(string id, string category, List<string> coins)
        {
            this.ID = id;
            this.Category = category;
            this.Coins = coins;
        }
        public override bool Equals(object obj)
        {
            if(obj is PathDTO other)
            {
                // Two DTOs with the same ID are equal even if their category or coins differ.
                return other.ID == ID;
            }
            return false;
        }
        public override int GetHashCode()
        {
            // ID must be non-null before hashing.
            return ID.GetHashCode();
        }
    }
}
