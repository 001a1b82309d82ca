using UnityEngine;
using TelneRel.Utility.DDD;

namespace TelneRel.Shared.DTO
{
    /**
        * Class responsible for containing the basic and necessary information,
        * typically only what is used by outside classes, about
        * the Enemy element. Also offers general getters for it.
        */
    public class EnemyDTO: IDTO
    {
        private string id;
        private float damageOutput;

        /// <summary>
        /// Both values are fixed at construction, so callers can read the damage but cannot change
        /// the enemy through this object.
        /// </summary>
        public EnemyDTO(string id, float damageOutput)
        {
            this.id = id;
            this.damageOutput = damageOutput;
        }
        public string ID { get => id; }
        public float DamageOutput { get => damageOutput; }
    }
    
}
