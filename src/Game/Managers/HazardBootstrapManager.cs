/*
 * Registers hazards from two serialized lists, matched by index, when the scene starts. Entry i of
 * the damage list belongs to entry i of the id list.
 */
using System;
using System.Collections.Generic;
using DorviZo.Controller;
using DorviZo.Model.HazardModel.DTO;
using UnityEngine;
using Zenject;

namespace Game.Managers
{
    /// <summary>
    /// Temporary bootstrap component to initialize the hazards of the game into memory.
    /// </summary>
    public class HazardBootstrapManager : MonoBehaviour
    {
        [SerializeField]
        private List<string> hazardsID;

        [SerializeField]
        private List<double> hazardsDamageOutput;

        private IHazardController controller;

        [Inject]
        public void Construct(IHazardController controller){
            this.controller = controller;
        }

        public async void Start(){
            // The count check runs before any hazard is created, so mismatched lists create none,
            // e.g. two ids with one damage value.
            if (hazardsID.Count != hazardsDamageOutput.Count){
                throw new ArgumentException("Please verify that every property has been set for each hazard instance.");
            }

            // Each creation is awaited in turn, so hazards are created in list order.
            for (int cnt = 0; cnt < hazardsID.Count; cnt++){
                await controller.CreateHazardAsync(new HazardDTO(hazardsID[cnt], hazardsDamageOutput[cnt]));
            }
        }
    }
}
