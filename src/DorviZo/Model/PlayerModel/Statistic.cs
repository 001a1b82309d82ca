/*
 * Statistic entity tying a monitoring section ID to the attempts made on it and a running death
 * total; equality uses the ID only.
 */
using DorviZo.Model.Common;
using Shared.DDDUtils;
using System;
using System.Collections.Generic;

namespace DorviZo.Model.PlayerModel
{
    public class Statistic : Entity<ID>
    {
        //Attributes
        public ID MonitoringSectionID { get; private set; }
        public List<Attempt> Attempts { get; private set; }
        public Data TotalDeaths { get; private set; }
        //Constructors
        public Statistic(ID id, ID monitoringSectionID, List<Attempt> attempts, Data totalDeaths) 
        {
            this.ID = id;
            this.MonitoringSectionID = monitoringSectionID;
            // The attempts list is kept by reference, so RegisterNewAttempt appends to the
            // caller's list.
            this.Attempts = attempts;
            this.TotalDeaths = totalDeaths;
        }

        public override bool Equals(object obj)
        {
            if(obj is not Statistic ot)
                return false;
            return EqualityComparer<ID>.Default.Equals(ID, ot.ID);
        }
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public void RegisterNewAttempt(Attempt newAttempt) 
        {
            // There is no duplicate check, and a null list from the constructor makes this throw.
            this.Attempts.Add(newAttempt);
        }

        public void UpdateTotalDeaths(Data newTotalDeaths) 
        {
            // Replaces the total; callers compute the new count.
            this.TotalDeaths = newTotalDeaths;
        }
    }
}
