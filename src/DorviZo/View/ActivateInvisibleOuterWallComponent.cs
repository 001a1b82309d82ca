/*
 * Event listener that, when the raised MonitoringSectionDTO's ID equals the name of this object's
 * parent, switches on the outer invisible wall and every listed enemy, recording each in the
 * shared state manager as activated.
 */
using System.Collections.Generic;
using DorviZo.Model.MonitoringSectionModel.DTO;
using Game.Managers;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that activates the invisible walls that should be activated when a path of a monitoring section is entered.
    /// </summary>
    public class ActivateInvisibleOuterWallComponent : MonoBehaviour
    {
        [SerializeField]
        private GameObject invisibleOuterWallGameObject;
        
        [Inject]
        public GameObjectStateManagerComponent gameObjectStateManager { get; set; }

        [SerializeField]
        private List<GameObject> enemiesGameObject;

        public void ActivateInvisibleOuterWall(Component sender, object data){
            // Matching uses the parent's name, so this component must sit on a child of the
            // section object; the payload must be a MonitoringSectionDTO or the cast throws.
            if (((MonitoringSectionDTO)data).ID.Equals(transform.parent.gameObject.name)){
                // The wall has no null check, so it must be assigned in the inspector.
                invisibleOuterWallGameObject.SetActive(true);
                gameObjectStateManager.AddActivatedGameObject(invisibleOuterWallGameObject);
                foreach (GameObject enemyGameObject in enemiesGameObject){
                    enemyGameObject.SetActive(true);
                    gameObjectStateManager.AddActivatedGameObject(enemyGameObject);
                }
            }
        }
    }
}
