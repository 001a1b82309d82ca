/*
 * Event listener that, when the raised GameObjectDTO's ID equals this GameObject's name, switches
 * off the assigned collectible object and records it in the shared state manager as deactivated,
 * where it can later be looked up by its own name.
 */
using DorviZo.Model.Common.DTO;
using Game.Managers;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that deactivates the collectible.
    /// </summary>
    public class DeactivateCollectibleComponent : MonoBehaviour
    {
        [SerializeField]
        private GameObject collectible;

        [Inject]
        public GameObjectStateManagerComponent gameObjectStateManager { get; set; }

        public void DeactivateCollectible(Component sender, object data){
            if (((GameObjectDTO)data).ID.Equals(transform.gameObject.name)){
                collectible.SetActive(false);
                gameObjectStateManager.AddDeactivatedGameObject(collectible);
            }
        }
    }
}
