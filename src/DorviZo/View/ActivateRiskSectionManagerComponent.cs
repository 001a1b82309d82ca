using System.Collections.Generic;
using UnityEngine;

namespace DorviZo.View
{
    /// <summary>
    /// Component that activates the risky part of a monitoring section.
    /// </summary>
    public class ActivateRiskSectionManagerComponent : MonoBehaviour
    {
        [SerializeField]
        private List<GameObject> trapTriggerGameObject;

        public void Start() {
            ActivateRiskSectionRandomly();
        }

        /// <summary>
        /// Activates the risky section with a randomly generated bool.
        /// </summary>
        public void ActivateRiskSectionRandomly(){
            foreach (GameObject trap in trapTriggerGameObject){
                // Integer Random.Range excludes the maximum, so the result is 0 or 1 and each trap
                // is on or off with even odds.
                if (Random.Range(0, 2) == 0){
                    trap.SetActive(true);
                }
                else{
                    trap.SetActive(false);
                }
            }
        }
    }
}
