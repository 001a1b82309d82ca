/*
 * Registers one checkpoint for each serialized scene object when the scene starts. Each checkpoint
 * takes its id from the object's name and its coordinates from the object's world position.
 */
using System.Collections.Generic;
using DorviZo.Controller;
using DorviZo.Model.CheckpointModel.DTO;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PlatformModel.DTO;
using DorviZo.Model.PotionModel.DTO;
using UnityEngine;
using Zenject;

namespace Game.Managers
{
    /// <summary>
    /// Temporary bootstrap component to initialize the checkpoints of the game into memory.
    /// </summary>
    public class CheckpointBootstrapManager : MonoBehaviour
    {
        /// <summary>
        /// List order is creation order; the objects' names become checkpoint ids.
        /// </summary>
        [SerializeField]
        private List<GameObject> checkpoints;

        private ICheckpointController controller;

        [Inject]
        public void Construct(ICheckpointController controller){
            this.controller = controller;
        }

        public async void Start(){
            foreach (GameObject checkpoint in checkpoints){
                // Each checkpoint starts with empty potion, coin and platform lists; each creation
                // is awaited before the next begins.
                await controller.CreateCheckpointAsync(new CheckpointDTO(checkpoint.name, checkpoint.transform.position.x, checkpoint.transform.position.y, new List<PotionDTO>(), new List<GameObjectDTO>(), new List<PlatformDTO>(), false));
            }
        }
    }
}
