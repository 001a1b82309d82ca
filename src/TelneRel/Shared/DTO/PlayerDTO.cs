using UnityEngine;
using TelneRel.Utility.DDD;
namespace TelneRel.Shared.DTO
{
    /// <summary>
    /// The attribute applies to the class even though a comment sits between them.
    /// </summary>
    [System.Serializable]
    /**
     * Class responsible for containing the basic and necessary information,
     * typically only what is used by outside classes, about
     * the Player element. Also offers general getters for it.
     */
    public class PlayerDTO : IDTO
    {
        private string id;
        private float xPosition;
        private float yPosition;
        /// <summary>
        /// The position is a copy taken at construction, so later player movement does not update
        /// it.
        /// </summary>
        public PlayerDTO(string id, float xPosition, float yPosition)
        {
            this.id = id;
            this.xPosition = xPosition;
            this.yPosition = yPosition;
        }
        public string ID { get => id; }
        public float XPosition { get => xPosition; }
        public float YPosition { get => yPosition; }

    }
}
