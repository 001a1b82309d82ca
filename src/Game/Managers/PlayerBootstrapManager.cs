/*
 * At start, creates the player through the player controller from the inspector's ID and health,
 * with an empty statistics list.
 */
using System.Collections.Generic;
using DorviZo.Controller;
using DorviZo.Model.PlayerModel.DTO;
using UnityEngine;
using Zenject;

namespace Game.Managers
{
    /// <summary>
    /// Temporary bootstrap component to initialize the player of the game into memory.
    /// </summary>
    public class PlayerBootstrapManager : MonoBehaviour
    {
        [SerializeField]
        private string playerID;

        [SerializeField]
        private double playerHealth;

        private IPlayerController controller;

        [Inject]
        public void Construct(IPlayerController controller){
            this.controller = controller;
        }

        /// <summary>
        /// Unity does not wait for this async Start, so code reading the player in its own Start
        /// can run before CreatePlayerAsync finishes.
        /// </summary>
        public async void Start(){
            PlayerDTO playerDTO = new PlayerDTO(playerID, playerHealth, new List<StatisticDTO>());
            await controller.CreatePlayerAsync(playerDTO);
        }
    }
}
