/*
 * At start, registers each timed platform ID from the inspector with the platform controller as a
 * TimedPlatformDTO whose second argument is false.
 */
using System.Collections.Generic;
using DorviZo.Controller;
using DorviZo.Model.PlatformModel.DTO;
using UnityEngine;
using Zenject;

namespace Game.Managers
{
    /// <summary>
    /// Temporary bootstrap component to initialize the platforms of the game into memory.
    /// </summary>
    public class PlatformBootstrapManager : MonoBehaviour
    {
        [SerializeField]
        private List<string> timedPlatformsID;

        private IPlatformController controller;

        [Inject]
        public void Construct(IPlatformController controller){
            this.controller = controller;
        }

        /// <summary>
        /// As async void, Start returns at the first await, so other components' Start may run
        /// before every platform exists; creations run one after another in list order.
        /// </summary>
        public async void Start(){
            foreach (string timeplatformID in timedPlatformsID){
                await controller.CreateTimedPlatformAsync(new TimedPlatformDTO(timeplatformID, false));
            }
        }
    }
}
