using UnityEngine;
using TelneRel.Utility.DDD;

namespace TelneRel.Shared.DTO
{
    /**
     * Class responsible for containing the basic and necessary information,
     * typically only what is used by outside classes, about
     * the Hint element. Also offers general getters for it.
     */
    public class HintDTO : IDTO
    {
        private string id;
        private string content;
        /// <summary>
        /// These flags let callers tell whether a next or previous hint can be shown without
        /// holding the hint list itself.
        /// </summary>
        private bool hasNextHint;
        private bool hasPrevHint;
        public HintDTO(string id, string content, bool hasNextHint, bool hasPrevHint)
        {
            this.id = id;
            this.content = content;
            this.hasNextHint = hasNextHint;
            this.hasPrevHint = hasPrevHint;
        }

        public string ID { get => id; }
        public string Content { get => content; }
        public bool HasNextHint { get => hasNextHint; }
        public bool HasPrevHint
        {
            get => hasPrevHint;
        }
    }
}
