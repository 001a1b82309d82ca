/*
 * At start, creates one potion per inspector entry by pairing each ID with the heal value at the
 * same index and passing them to the potion controller in order.
 */
using System;
using System.Collections.Generic;
using DorviZo.Controller;
using DorviZo.Model.PotionModel.DTO;
using UnityEngine;
using Zenject;

namespace Game.Managers
{
    /// <summary>
    /// Temporary bootstrap component to initialize the potions of the game into memory.
    /// </summary>
    public class PotionBootstrapManager : MonoBehaviour
    {
        [SerializeField]
        private List<string> potionsID;

        [SerializeField]
        private List<double> potionsHealValue;

        private IPotionController controller;

        [Inject]
        public void Construct(IPotionController controller){
            this.controller = controller;
        }

        public async void Start(){
            // The lists must have equal length; otherwise it throws before any potion is created,
            // so IDs [A, B] with heals [20] create none.
            if (potionsID.Count != potionsHealValue.Count){
                throw new ArgumentException("Please verify that every property has been set for each potion instance.");
            }

            // IDs [A, B] with heals [20, 50] give PotionDTO(A, 20) then PotionDTO(B, 50), each
            // awaited before the next.
            for (int cnt = 0; cnt < potionsID.Count; cnt++){
                await controller.CreatePotionAsync(new PotionDTO(potionsID[cnt], potionsHealValue[cnt]));
            }
        }
    }
}
