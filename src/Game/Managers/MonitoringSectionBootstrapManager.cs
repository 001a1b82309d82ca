/*
 * Creates the monitoring sections when the scene starts, each with the paths assigned to it. The
 * three path lists are parallel and are matched by index. Each path names its section through the
 * section-id list.
 */
using System;
using System.Collections.Generic;
using DorviZo.Controller;
using DorviZo.Model.MonitoringSectionModel.DTO;
using UnityEngine;
using Zenject;

namespace Game.Managers
{
    /// <summary>
    /// Temporary bootstrap component to initialize the monitoring sections of the game, with their paths, into memory.
    /// </summary>
    public class MonitoringSectionBootstrapManager : MonoBehaviour
    {
        [SerializeField]
        private List<string> monitoringSectionsID;

        /// <summary>
        /// pathsID, pathsCategory and pathsMonitoringSectionID must have equal length; entry i of
        /// each describes the same path.
        /// </summary>
        [SerializeField]
        private List<string> pathsID;

        [SerializeField]
        private List<string> pathsCategory;

        [SerializeField]
        private List<string> pathsMonitoringSectionID;

        private IMonitoringSectionController controller;

        [Inject]
        public void Construct(IMonitoringSectionController controller){
            this.controller = controller;
        }

        public async void Start(){
            // The length check runs before any section is created, so a mismatch creates nothing.
            if (pathsID.Count != pathsCategory.Count || pathsID.Count != pathsMonitoringSectionID.Count){
                throw new ArgumentException("Please verify that every property has been set for each path instance.");
            }

            // Paths are assigned by scanning all paths for each section. For example, with section
            // ids [MS001] and path section ids [MS001, MS001, MS002], MS001 gets the first two
            // paths and the third path is never used.
            foreach (string monitoringSectionID in monitoringSectionsID){
                List<PathDTO> paths = new List<PathDTO>();
                for (int cnt = 0; cnt < pathsID.Count; cnt++){
                    // string.Equals compares ordinally and is case-sensitive; a null entry here
                    // throws.
                    if (pathsMonitoringSectionID[cnt].Equals(monitoringSectionID)){
                        paths.Add(new PathDTO(pathsID[cnt], pathsCategory[cnt], new List<string>()));
                    }
                }
                await controller.CreateMonitoringSectionAsync(new MonitoringSectionDTO(monitoringSectionID, false, paths));
            }
        }
    }
}
