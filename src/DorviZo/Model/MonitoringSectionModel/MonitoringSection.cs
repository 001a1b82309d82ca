/*
 * Aggregate for a monitored section holding an active Status and its Paths; Activate and
 * Deactivate swap in a new Status, and equality rests on ID only.
 */
using DorviZo.Model.Common;
using Shared.DDDUtils;
using System;
using System.Collections.Generic;

namespace DorviZo.Model.MonitoringSectionModel
{
    public class MonitoringSection : Entity<ID>, IAggregateRoot
    {
        //Attributes
        public Status Status { get; private set; }
        public List<Path> Paths { get; private set; }
        //Construtors
        public MonitoringSection(ID id, Status status, List<Path> paths) 
        {
            this.ID = id;
            this.Status = status;
            // The caller's list is stored directly, so later changes to it show in the section.
            this.Paths = paths;
        }

        //Metodos
        public void Activate() 
        {
            this.Status = new Status(true);
        }
        public void Deactivate() 
        {
            this.Status = new Status(false);
        }

        public override bool Equals(object obj)
        {
            if (obj == this)
            {
                return true;
            }
            // Null or any non-section object is unequal; otherwise the IDs are compared.
            if (obj == null || !(obj is MonitoringSection))
            {
                return false;
            }
            return ((MonitoringSection)obj).ID.Equals(this.ID);
        }

        public override int GetHashCode()
        {
            // The hash derives from ID, matching Equals.
            return this.ID.GetHashCode();
        }
    }
}
