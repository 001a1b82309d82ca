/*
 * Respawns the player when a game event fires. It reads the active checkpoint and the player
 * through the controllers, finds their scene objects by GameObjects named after their IDs, and
 * moves the player to the checkpoint. It then restores the collectibles the checkpoint recorded,
 * resets health, hides objects that were activated, and re-enables deactivated triggers and
 * platforms. Finally it deactivates the monitoring section and asks the risk section manager to
 * pick a new section. The scene bookkeeping lives in the injected GameObjectStateManagerComponent,
 * whose lists this class empties as it restores each object.
 */
using DorviZo.Controller;
using DorviZo.Model.CheckpointModel.DTO;
using DorviZo.Model.Common;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.Events;
using DorviZo.Model.PlatformModel;
using DorviZo.Model.PlatformModel.DTO;
using DorviZo.Model.PlayerModel;
using DorviZo.Model.PlayerModel.DTO;
using DorviZo.Model.PotionModel.DTO;
using DorviZo.View;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    public class RespawnPlayerComponent : MonoBehaviour
    {
        [SerializeField]
        private float respawnDelay;

        [SerializeField]
        private GameObject playerGameObject;

        /// <summary>
        /// Raised with the player DTO once health has been reset.
        /// </summary>
        [SerializeField]
        [Header("Events")]
        private GameEvent onPlayerHealthResetEvent;

        #region Controllers
        [Inject]
        public ICheckpointController checkpointController;

        [Inject]
        public IPlayerController playerController;

        [Inject]
        public IMonitoringSectionController monitoringSectionController;
        #endregion

        #region Components
        [Inject]
        public GameObjectStateManagerComponent gameObjectStateManager;

        [Inject]
        public ActivateRiskSectionManagerComponent riskSectionManager;

        #endregion

        /// <summary>
        /// The (Component sender, object data) signature lets a game event call this method; data
        /// is ignored. Because the method is async void, the caller cannot await the respawn.
        /// </summary>
        public async void RespawnPlayer(Component sender, object data)
        {
            CheckpointDTO checkpointDTO = await checkpointController.GetActiveCheckpoint();
            PlayerDTO playerDTo = await playerController.GetPlayer();

            Debug.Log(checkpointDTO);
            // Scene objects are named after their domain IDs, so GameObject.Find by name ties each
            // DTO back to the scene.
            GameObject activeCheckpoint = GameObject.Find(checkpointDTO.ID);
            GameObject player = GameObject.Find(playerDTo.ID);

            // The player keeps its own z position; only x and y are taken from the checkpoint
            Vector3 respawnPosition = new Vector3(activeCheckpoint.transform.position.x, activeCheckpoint.transform.position.y, player.transform.position.z);

            player.transform.position = respawnPosition;
            // Collectibles are restored from the checkpoint DTO fetched above, before the
            // checkpoint's own record is cleared inside ResetCollectibles.
            ResetCollectibles(checkpointDTO);
            ResetPlayerHealth();
            ResetActivatedGameObjects();
            ResetTriggers();
            ResetPlatforms();
            monitoringSectionController.DeactivateMonitoringSection();
            riskSectionManager.ActivateRiskSectionRandomly();
        }

        private void ResetCollectibles(CheckpointDTO checkpointDTO)
        { 
            foreach (PotionDTO potionDTO in checkpointDTO.CollectedPotions)
            {
                // Only objects the state manager still holds as deactivated are re-enabled and
                // then removed from its list. An ID with no such entry is skipped.
                GameObject potion = gameObjectStateManager.GetDeactivatedGameObject(new GameObjectDTO(potionDTO.ID));
                if (potion != null)
                {
                    potion.SetActive(true);
                    gameObjectStateManager.RemoveDeactivatedGameObject(potion);
                }                 
            }

            foreach (GameObjectDTO coinDTO in checkpointDTO.CollectedCoins)
            {
                GameObject coin = gameObjectStateManager.GetDeactivatedGameObject(coinDTO);
                if (coin != null)
                {
                    coin.SetActive(true);
                    gameObjectStateManager.RemoveDeactivatedGameObject(coin);
                }                  
            }

            // The coin counter is passed the number of coins recorded since the checkpoint, before
            // the checkpoint's record is cleared.
            LevelController.ResetCoinCounter(checkpointDTO.CollectedCoins.Count);
            checkpointController.ResetCollectibles();
        }

        private void ResetPlatforms(CheckpointDTO checkpointDTO)
        {
            foreach (PlatformDTO platformDTO in checkpointDTO.DestroyedPlatforms)
            {
                GameObject platform = gameObjectStateManager.GetDeactivatedGameObject(new GameObjectDTO(platformDTO.ID));
                if (platform != null)
                {
                    platform.SetActive(true);
                    gameObjectStateManager.RemoveDeactivatedGameObject(platform);
                }
            }
            checkpointController.ResetDestroyedPlatforms();
        }
        private void ResetPlayerHealth()
        {
            // .Result blocks until the reset finishes, so the event below always carries the
            // updated player.
            PlayerDTO playerDTO = playerController.ResetHealth().Result;
            onPlayerHealthResetEvent.Raise(this, playerDTO);
        }

        private void ResetActivatedGameObjects()
        {
            // Iterates over a copy because RemoveActivatedGameObject changes the source
            // collection, which would break enumeration of the original.
            foreach (GameObject activedGameObject in new List<GameObject>(gameObjectStateManager.ActivedGameObjects))
            {
                // Objects tagged EN001 or EN002 are moved back to fixed local positions before
                // they are hidden.
                if (activedGameObject.tag.Equals("EN001"))
                {
                    activedGameObject.transform.localPosition = new Vector3(27.6f, -7.4f, 0f);
                }
                if (activedGameObject.tag.Equals("EN002"))
                {
                    activedGameObject.transform.localPosition = new Vector3(89.61f, -8.9f, 10f);
                }
                activedGameObject.SetActive(false);
                gameObjectStateManager.RemoveActivatedGameObject(activedGameObject);       
            }
        }    
        private void ResetTriggers()
        {
            // Copied for the same reason as above: removal during the loop edits the source
            // collection.
            foreach (GameObject deactivatedTrigger in new List<GameObject>(gameObjectStateManager.DeactivedTriggers))
            {            
                deactivatedTrigger.SetActive(true);
                gameObjectStateManager.RemoveDeactivatedTrigger(deactivatedTrigger);
            }
        }
        private void ResetPlatforms()
        {
            foreach (GameObject deactivatedPlatform in new List<GameObject>(gameObjectStateManager.DeactivatedPlatforms))
            {
                deactivatedPlatform.SetActive(true);
                gameObjectStateManager.RemoveDeactivatedPlatform(deactivatedPlatform);
            }
        }
    }
}
