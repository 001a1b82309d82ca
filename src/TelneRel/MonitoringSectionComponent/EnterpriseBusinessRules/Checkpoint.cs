using TelneRel.Utility.DDD;
using System;

namespace TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules
{
    /// <summary>
    /// Identity is the id alone, so two checkpoints with the same id are equal even when only one
    /// was reached.
    /// </summary>
    public class Checkpoint : Entity
    {
        private string id;
        private bool wasReached;

        /// <summary>
        /// Checkpoint constructor
        /// </summary>
        /// <param name="id">
        /// The id that identifies the checkpoint
        /// </param>
        /// <param name="wasReached">
        /// A boolean that indicates if checkpoint was reached by the player
        /// </param>
        public Checkpoint(string id, bool wasReached)
        {
            this.id = id;
            this.wasReached = wasReached;
        }

        /// <summary>
        /// Verifies if an object is equal to an entity
        /// </summary>
        /// <param name="obj">
        /// Object to be verified if is equal or not
        /// </param>
        /// <returns>
        /// True if are equal, false otherwise
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == this)
            {
                return true;
            }

            if (obj == null || !(obj is Checkpoint))
            {
                return false;
            }

            Checkpoint otherCheckpoint = (Checkpoint)obj;
            // WasReached plays no part here. A null id on this instance throws
            // NullReferenceException, while a null id on the other side just yields false.
            return id.Equals(otherCheckpoint.ID);
        }

        /// <summary>
        /// Get entity hash code
        /// </summary>
        /// <returns>
        /// Entity hash code
        /// </returns>
        public override int GetHashCode()
        {
            // Kept in step with Equals: both use only the id, so a hashed set treats reached and
            // unreached copies as one item.
            return id.GetHashCode();
        }

        /// <summary>
        /// Gets id that identifies the checkpoint in system
        /// </summary>
        /// <returns>
        /// Checkpoint system id
        /// </returns>
        public string ID { get => id; }

        /// <summary>
        /// Gets WasReached indicator
        /// </summary>
        /// <returns>
        /// WasReached indicator
        /// </returns>
        public bool WasReached { get => wasReached; }

        /// <summary>
        /// Declares that a checkpoint of certain monitoring section has been reached
        /// </summary>
        public void Reached()
        {
            // One-way: nothing in this class sets the flag back to false.
            wasReached = true;
        }
    }
}
