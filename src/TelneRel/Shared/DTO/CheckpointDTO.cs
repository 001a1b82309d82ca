using UnityEngine;
using TelneRel.Utility.DDD;

namespace TelneRel.Shared.DTO
{
    /**
     * Class responsible for containing the basic and necessary information,
     * typically only what is used by outside classes, about
     * the Checkpoint element. Also offers general getters for it.
     */
    public class CheckpointDTO: IDTO
    {
        /// <summary>
        /// Values are set once in the constructor and only exposed through getters, so an instance
        /// is a fixed snapshot.
        /// </summary>
        private string id;
        private bool wasReached;

        public CheckpointDTO(string id, bool wasReached)
        {
            this.id = id;
            this.wasReached = wasReached;
        }

        public string ID { get => id; }
        public bool WasReached { get => wasReached; }
    }

}
