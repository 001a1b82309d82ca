/*
 * Carries a monitoring section's ID, active flag and hint count between layers as a read-only
 * value.
 */
using TelneRel.Utility.DDD;
using System;

namespace TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO
{
    /// <summary>
    /// The constructor is the only way to set these fields, and no property has a setter.
    /// </summary>
    [Serializable]
    public class MonitoringSectionSimpleDTO: IDTO
    {
        string id;
        bool isActive;
        int totalHints;

        public MonitoringSectionSimpleDTO(string id, bool isActive, int totalHints)
        {
            this.id = id;
            this.isActive = isActive;
            this.totalHints = totalHints;
        }

        public string ID
        {
            get { return this.id; }
        }

        public bool IsActive
        {
            get { return this.isActive; }
        }

        public int TotalHints
        {
            get { return this.totalHints; }
        }
    }
}
