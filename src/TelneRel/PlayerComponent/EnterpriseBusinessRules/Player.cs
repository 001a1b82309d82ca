using TelneRel.Utility.DDD;
using System;

namespace TelneRel.PlayerComponent.EnterpriseBusinessRules
{
    /// <summary>
    /// Marked Serializable together with Position, the only field type here besides the string id.
    /// </summary>
    [Serializable]
    public class Player : Entity
    {
        private string id;
        private Position currentPosition;

        /// <summary>
        /// Player constructor
        /// </summary>
        /// <param name="id">
        /// The id that identifies the player
        /// </param>
        /// <param name="currentPosition">
        /// The current position of the player
        /// </param>
        public Player(string id, Position currentPosition)
        {
            // Position is mandatory; the id is not checked and may be null.
            if (currentPosition == null)
            {
                throw new ArgumentException("The player requires a current position;");
            }

            this.id = id;
            this.currentPosition = currentPosition;
        }

        /// <summary>
        /// Gets player id
        /// </summary>
        /// <returns>
        /// The player id
        /// </returns>
        public string ID { get => id; }

        /// <summary>
        /// Gets player current position
        /// </summary>
        /// <returns>
        /// The player current position
        /// </returns>
        public Position CurrentPosition { get => currentPosition; }
    }
}
