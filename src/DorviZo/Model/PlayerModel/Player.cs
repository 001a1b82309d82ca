/*
 * Player aggregate holding health and a list of statistics; equality uses the ID only, and
 * statistics are appended to the list passed in at construction.
 */
using DorviZo.Model.Common;
using Shared.DDDUtils;
using System;
using System.Collections.Generic;

namespace DorviZo.Model.PlayerModel
{
    public class Player : Entity<ID>, IAggregateRoot
    {
        //Atributos
        public Health Health { get; private set; }
        public List<Statistic> Statistics { get; private set; }
        //Constructores
        public Player(ID id, Health health, List<Statistic> statistics) 
        {
            this.ID = id;
            this.Health = health;
            this.Statistics = statistics;
        }

        public override bool Equals(object obj)
        {
            if(obj is not Player ot)
                return false;

            // Compares IDs through the default comparer, which copes with either ID being null.
            return EqualityComparer<ID>.Default.Equals(ID, ot.ID);
        }
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public void UpdateHealth(Health newHealth)
        {
            this.Health = newHealth;
        }

        public void RegisterStatistic(Statistic statistic)
        {
            // Duplicates are not checked, and a null list from the constructor makes this throw.
            this.Statistics.Add(statistic);
        }
    }
}
