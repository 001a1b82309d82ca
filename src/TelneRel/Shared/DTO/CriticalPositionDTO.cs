using UnityEngine;
using TelneRel.Utility.DDD;

namespace TelneRel.Shared.DTO
{
    /**
     * Class responsible for containing the basic and necessary information,
     * typically only what is used by outside classes, about
     * the CriticalPosition element. Also offers general getters for it.
     */
    public class CriticalPositionDTO : IDTO
    {
        /// <summary>
        /// The identifier is the only state carried, and it cannot change after construction.
        /// </summary>
        private string id;

        public CriticalPositionDTO(string id)
        {
            this.id = id;
        }

        public string ID { get => id; }
    }
}
