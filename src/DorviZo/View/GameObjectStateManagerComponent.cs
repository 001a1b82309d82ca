using System.Collections.Generic;
using DorviZo.Model.Common.DTO;
using UnityEngine;

namespace DorviZo.View
{
    /// <summary>
    /// Component that holds the state of the object dependant on the state of the player.
    /// </summary>
    public class GameObjectStateManagerComponent
    {
        /// <summary>
        /// Four independent lists. An object can be in several at once, and nothing prevents
        /// duplicates within one list.
        /// </summary>
        public List<GameObject> ActivedGameObjects { get; private set; }
        public List<GameObject> DeactivedTriggers { get; private set; }
        public List<GameObject> DeactivedGameObjects { get; private set; }
        public List<GameObject> DeactivatedPlatforms { get; private set; }

        /// <summary>
        /// Plain class, not a MonoBehaviour, so it is created with new or by the container rather
        /// than added to a GameObject.
        /// </summary>
        public GameObjectStateManagerComponent() {
            DeactivedGameObjects = new List<GameObject>();
            ActivedGameObjects = new List<GameObject>();
            DeactivedTriggers = new List<GameObject>();
            DeactivatedPlatforms = new List<GameObject>();
        }

        /// <summary>
        /// Stores the deactivated game object into memory.
        /// </summary>
        /// <param name="gameObject">The game object to deactivate.</param>
        public void AddDeactivatedGameObject(GameObject gameObject){
            // Callers add on every activation, so the same object may appear more than once.
            DeactivedGameObjects.Add(gameObject);
        }

        /// <summary>
        /// Removes the deactivated game object from memory to allow reactivation.
        /// </summary>
        /// <param name="gameObject">The game object to remove.</param>
        public void RemoveDeactivatedGameObject(GameObject gameObject){
            // List.Remove drops only the first occurrence. A duplicate entry stays, and a missing
            // object is ignored.
            DeactivedGameObjects.Remove(gameObject);
        }

        /// <summary>
        /// Gets the deactivated game object into memory.
        /// </summary>
        /// <param name="gameObjectDTO">The game object DTO to deactivate.</param>
        public GameObject GetDeactivatedGameObject(GameObjectDTO gameObjectDTO){
            // Lookup is by name against the DTO ID. The first match wins, so objects sharing a
            // name hide later ones. Returns null when none match.
            foreach (GameObject deactivedGameObject in DeactivedGameObjects){
                if (deactivedGameObject.name.Equals(gameObjectDTO.ID)){
                    return deactivedGameObject;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the deactivated platforms into memory.
        /// </summary>
        /// <param name="gameObject">The platform to deactivate.</param>
        public void AddDeactivatedPlatform(GameObject gameObject){
            // Fed by EndTimedPlatformAnimationEvent when a platform's animation state ends.
            DeactivatedPlatforms.Add(gameObject);
        }

        /// <summary>
        /// Removes the deactivated platform from memory to allow reactivation.
        /// </summary>
        /// <param name="gameObject">The platform to remove.</param>
        public void RemoveDeactivatedPlatform(GameObject gameObject){
            DeactivatedPlatforms.Remove(gameObject);
        }

        /// <summary>
        /// Gets the deactivated platform into memory.
        /// </summary>
        /// <param name="gameObjectDTO">The platform to deactivate.</param>
        public GameObject GetDeactivatedPlatform(GameObjectDTO gameObjectDTO){
            // Linear scan where the first name match wins; null when no platform matches.
            foreach(GameObject deactivatedPlatform in DeactivatedPlatforms){
                if (deactivatedPlatform.name.Equals(gameObjectDTO.ID)){
                    return deactivatedPlatform;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the deactivated trigger into memory.
        /// </summary>
        /// <param name="gameObject">The trigger to deactivate.</param>
        public void AddDeactivatedTrigger(GameObject gameObject){
            // Fed by EnterMonitoringSectionComponent after a trigger disables itself.
            DeactivedTriggers.Add(gameObject);
        }

        /// <summary>
        /// Removes the deactivated trigger from memory to allow reactivation.
        /// </summary>
        /// <param name="gameObject">The trigger to remove.</param>
        public void RemoveDeactivatedTrigger(GameObject gameObject){
            DeactivedTriggers.Remove(gameObject);
        }

        /// <summary>
        /// Gets the deactivated trigger into memory.
        /// </summary>
        /// <param name="gameObjectDTO">The trigger to deactivate.</param>
        public GameObject GetDeactivatedTrigger(GameObjectDTO gameObjectDTO){
            // Same first-match-by-name rule; null when no trigger matches.
            foreach (GameObject deactivedTrigger in DeactivedTriggers){
                if (deactivedTrigger.name.Equals(gameObjectDTO.ID)){
                    return deactivedTrigger;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the activated game object into memory.
        /// </summary>
        /// <param name="gameObject">The game object to activate.</param>
        public void AddActivatedGameObject(GameObject gameObject){
            // Called by the activation components for walls, enemies, poison and platforms.
            ActivedGameObjects.Add(gameObject);
        }

        /// <summary>
        /// Removes the activated game object from memory to allow deactivation.
        /// </summary>
        /// <param name="gameObject">The game object to remove.</param>
        public void RemoveActivatedGameObject(GameObject gameObject){
            ActivedGameObjects.Remove(gameObject);
        }

        /// <summary>
        /// Gets the activated game object into memory.
        /// </summary>
        /// <param name="gameObjectDTO">The game object DTO to activate.</param>
        public GameObject GetActivatedGameObject(GameObjectDTO gameObjectDTO){
            // First match by name; null when nothing activated has that name.
            foreach (GameObject activedGameObject in ActivedGameObjects){
                if (activedGameObject.name.Equals(gameObjectDTO.ID)){
                    return activedGameObject;
                }
            }
            return null;
        }
    }
}
