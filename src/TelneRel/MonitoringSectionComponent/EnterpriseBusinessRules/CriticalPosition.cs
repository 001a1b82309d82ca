using TelneRel.Utility.DDD;

namespace TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules
{
    /// <summary>
    /// Holds only an id, so equality and hashing rest entirely on it.
    /// </summary>
    public class CriticalPosition : Entity
    {
        private string id;

        /// <summary>
        /// Critical position constructor
        /// </summary>
        /// <param name="id">
        /// The id that identifies the critical position
        /// </param>
        public CriticalPosition(string id)
        {
            this.id = id;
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

            if (obj == null || !(obj is CriticalPosition))
            {
                return false;
            }

            CriticalPosition otherCriticalPosition = (CriticalPosition)obj;
            // A null id on this instance throws NullReferenceException; a null id on the other
            // side yields false.
            return id.Equals(otherCriticalPosition.ID);
        }

        /// <summary>
        /// Get entity hash code
        /// </summary>
        /// <returns>
        /// Entity hash code
        /// </returns>
        public override int GetHashCode()
        {
            // Matches Equals, so equal positions always land in the same hash bucket.
            return id.GetHashCode();
        }

        /// <summary>
        /// Gets id that identifies the critical position in system
        /// </summary>
        /// <returns>
        /// Critical position system id
        /// </returns>
        public string ID { get => id; }
    }
}
