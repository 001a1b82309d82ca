/*
 * When the object named PL001 enters this trigger, the poison object is switched on and, if one is
 * assigned, the platform object too; each switched-on object is recorded in the shared state
 * manager as activated.
 */
using Game.Managers;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that activates the poison and the poison related components.
    /// </summary>
    public class ActivatePoisonComponent : MonoBehaviour
    {
        [SerializeField]
        private GameObject poisonGameObject;

        [SerializeField]
        private GameObject platformGameObject;

        [Inject]
        public GameObjectStateManagerComponent gameObjectStateManager;

        public void OnTriggerEnter2D(Collider2D collider2D){
            if (collider2D.gameObject.name.Equals("PL001")){
                poisonGameObject.SetActive(true);
                gameObjectStateManager.AddActivatedGameObject(poisonGameObject);
                // The platform is optional; the poison object has no such check and must be
                // assigned.
                if (platformGameObject != null){
                    platformGameObject.SetActive(true);
                    gameObjectStateManager.AddActivatedGameObject(platformGameObject);
                }
            }
        }
    }
}
