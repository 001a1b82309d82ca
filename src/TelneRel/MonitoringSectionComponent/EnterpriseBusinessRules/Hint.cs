using TelneRel.Utility.DDD;
using System;

namespace TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules
{
    /// <summary>
    /// Text is mandatory. The id is not checked, yet equality and hashing depend on it.
    /// </summary>
    public class Hint : Entity
    {
        private string id;
        private Text text;

        /// <summary>
        /// Hint constructor
        /// </summary>
        /// <param name="id">
        /// The id that identifies the hint
        /// </param>
        /// <param name="text">
        /// A object of type text
        /// </param>
        public Hint(string id, Text text)
        {
            // Rejecting null text here means Text.Content can be read without a null check, as
            // HintMapper does.
            if (text == null)
            {
                throw new ArgumentException("A hint requires text in order to be displayed;");
            }

            this.id = id;
            this.text = text;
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

            if (obj == null || !(obj is Hint))
            {
                return false;
            }

            // The other hint's id is the receiver, so a null id there throws; a null id here
            // yields false.
            return ((Hint)obj).id.Equals(id);
        }

        /// <summary>
        /// Gets entity hash code
        /// </summary>
        /// <returns>
        /// Entity hash code
        /// </returns>
        public override int GetHashCode()
        {
            // Uses only the id, matching Equals. Hints with the same id but different text compare
            // and hash as equal.
            return id.GetHashCode();
        }

        /// <summary>
        /// Gets hint id
        /// </summary>
        /// <returns>
        /// Hint id
        /// </returns>
        public string ID { get => id; }

        /// <summary>
        /// Gets hint text
        /// </summary>
        /// <returns>
        /// Hint text
        /// </returns>
        public Text Text { get => text; }
    }
}
