/*
 * Event listener that, when the raised GameObjectDTO names this GameObject, switches on up to two
 * invisible wall objects and records each one in the shared state manager as activated.
 */
using DorviZo.Model.Common.DTO;
using Game.Managers;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that activates the invisible walls that should be activated when a monitoring section is entered.
    /// </summary>
    public class ActivateInvisibleInnerWallComponent : MonoBehaviour
    {
        [SerializeField]
        private GameObject invisibleInnerWallGameObject1;
        [SerializeField]
        private GameObject invisibleInnerWallGameObject2;

        [Inject]
        public GameObjectStateManagerComponent gameObjectStateManager { get; set; }

        public void ActivateInvisibleInnerWall(Component sender, object data){
            // The payload is cast without a type check, so an event raising any other type throws
            // an InvalidCastException here; matching uses this GameObject's own name.
            if (((GameObjectDTO)data).ID.Equals(transform.gameObject.name)){
                // Each wall slot is optional: an empty slot is skipped rather than failing.
                if (invisibleInnerWallGameObject1 != null){
                    invisibleInnerWallGameObject1.SetActive(true);
                    gameObjectStateManager.AddActivatedGameObject(invisibleInnerWallGameObject1);
                }
                if (invisibleInnerWallGameObject2 != null){
                    invisibleInnerWallGameObject2.SetActive(true);
                    gameObjectStateManager.AddActivatedGameObject(invisibleInnerWallGameObject2);
                }
            }
        }
    }
}
