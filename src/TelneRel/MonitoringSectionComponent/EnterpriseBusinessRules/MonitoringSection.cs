using TelneRel.Utility.DDD;
using System;
using System.Collections.Generic;

namespace TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules
{
    /// <summary>
    /// Aggregate of hints, critical positions and checkpoints. Identity is the id only; Equals
    /// ignores the contents and the activation state.
    /// </summary>
    public class MonitoringSection : Entity
    {
        private string id;
        private LinkedList<Hint> hintList;
        private Activation activation;
        private List<CriticalPosition> criticalPositionList;
        private List<Checkpoint> checkpoints;

        /// <summary>
        /// Monitoring section constructor
        /// </summary>
        /// <param name="id">
        /// The id that identifies the monitoring section
        /// </param>
        /// <param name="hintList">
        /// The hint list of monitoring section
        /// </param>
        /// <param name="activation">
        /// Active indicator of monitoring section
        /// </param>
        /// <param name="criticalPositionList">
        /// Critical position list of monitoring section
        /// </param>
        /// <param name="checkpoints">
        /// Checkpoints list of monitoring section
        /// </param>
        public MonitoringSection(string id, LinkedList<Hint> hintList, Activation activation, List<CriticalPosition> criticalPositionList, List<Checkpoint> checkpoints)
        {
            // Only activation is required. The hint and critical position lists are not checked,
            // though MonitoringSectionMapper iterates them without null checks. Checkpoints may be
            // null, and the mapper keeps that null.
            if (activation == null)
            {
                throw new ArgumentException("The monitoring section must be either active or inactive;");
            }

            this.id = id;
            // Lists are stored by reference. Changes made through the caller's list or through the
            // getters show up in this section.
            this.hintList = hintList;
            this.activation = activation;
            this.criticalPositionList = criticalPositionList;
            this.checkpoints = checkpoints;
        }

        /// <summary>
        /// Verifies if an object is equal to an entity
        /// </summary>
        /// <param name="obj">
        /// Object to be compared
        /// </param>
        /// <returns>
        /// True if they're equal, false otherwise
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == this)
            {
                return true;
            }

            if (obj == null || !(obj is MonitoringSection))
            {
                return false;
            }

            // A null id on the other section throws; a null id here yields false.
            return ((MonitoringSection)obj).id.Equals(id);
        }

        /// <summary>
        /// Gets entity hash code
        /// </summary>
        /// <returns>
        /// Entity hash code
        /// </returns>
        public override int GetHashCode()
        {
            return id.GetHashCode();
        }

        /// <summary>
        /// Gets monitoring section id
        /// </summary>
        /// <returns>
        /// Monitoring section id
        /// </returns>
        public string ID { get => id; }

        /// <summary>
        /// Gets monitoring section hint list
        /// </summary>
        /// <returns>
        /// Monitoring section hint list
        /// </returns>
        public LinkedList<Hint> HintList { get => hintList; }

        /// <summary>
        /// Gets monitoring section activation indicator
        /// </summary>
        /// <returns>
        /// Monitoring section activation indicator
        /// </returns>
        public Activation Activation { get => activation; }

        /// <summary>
        /// Gets monitoring section critical position list
        /// </summary>
        /// <returns>
        /// Monitoring section critical position list
        /// </returns>
        public List<CriticalPosition> CriticalPositionList { get => criticalPositionList; }

        /// <summary>
        /// Gets monitoring section checkpoints
        /// </summary>
        /// <returns>
        /// Monitoring section checkpoints
        /// </returns>
        public List<Checkpoint> Checkpoints { get => checkpoints; }

        /// <summary>
        /// Activate monitoring section
        /// </summary>
        public void Activate()
        {
            // Replaces the Activation object, since Activation cannot be changed after
            // construction.
            activation = new Activation(true);
        }

        /// <summary>
        /// Deactivate monitoring section
        /// </summary>
        public void Deactivate()
        {
            // Calling this on an inactive section is allowed and leaves it inactive.
            activation = new Activation(false);
        }
    }
}
