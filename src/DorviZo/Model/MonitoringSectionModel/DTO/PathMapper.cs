/*
 * Converts a Path to PathDTO and back, turning each coin ID into its text and each text into a new
 * ID.
 */
using DorviZo.Model.Common;
using System.Collections.Generic;

namespace DorviZo.Model.MonitoringSectionModel.DTO
{
    public class PathMapper
    {
        public PathDTO ToDTO(Path path) 
        {
            List<string> coins = new List<string>();

            foreach (ID id in path.Coins) 
            {
                coins.Add(id.Value);
            }

            return new PathDTO(path.ID.Value, path.Category.Text, coins);
        }
        public Path ToEntity(PathDTO pathDTO) 
        {
            List<ID> coins = new List<ID>();

            foreach (string id in pathDTO.Coins)
            {
                coins.Add(new ID(id));
            }

            // The category label must be one of the four Category constants, or construction
            // throws.
            return new Path(new ID(pathDTO.ID), new Category(pathDTO.Category), coins);
        }
    }
}
