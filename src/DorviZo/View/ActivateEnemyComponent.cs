/*
 * When the object named PL001 enters this trigger, every enemy in the serialized list is switched
 * on and handed to the shared state manager, which keeps it in its activated list.
 */
using System.Collections.Generic;
using Game.Managers;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that activates the enemies of the game.
    /// </summary>
    public class ActivateEnemyComponent : MonoBehaviour
    {
        [SerializeField]
        private List<GameObject> enemiesGameObject;

        [Inject]
        public GameObjectStateManagerComponent gameObjectStateManager { get; set; }

        public void OnTriggerEnter2D(Collider2D collider){
            if (collider.gameObject.name.Equals("PL001")){
                // Each entry adds the same enemies to the activated list again, so repeated
                // entries record duplicates.
                foreach (GameObject enemyGameObject in enemiesGameObject){
                    enemyGameObject.SetActive(true);
                    gameObjectStateManager.AddActivatedGameObject(enemyGameObject);
                }
            }
        }
    }
}
