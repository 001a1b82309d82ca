/*
 * Path entity keyed by ID with a Category and the IDs of its coins, each stored as passed.
 */
using DorviZo.Model.Common;
using Shared.DDDUtils;
using System.Collections.Generic;

namespace DorviZo.Model.MonitoringSectionModel
{
    public class Path : Entity<ID>
    {
        public Category Category { get; private set; }
        public List<ID> Coins { get; private set; }
        public Path(ID id, Category category, List<ID> coins) 
        {
            this.ID = id;
            this.Category = category;
            this.Coins = coins;
        }
    }
}
