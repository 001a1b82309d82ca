using TelneRel.Utility.DDD;
using System.Collections.Generic;
using UnityEngine;

namespace TelneRel.Shared.DTO
{
    [System.Serializable]
    /**
     * Class responsible for containing the basic and necessary information,
     * typically only what is used by outside classes, about
     * the Monitoring Section element. Also offers general getters for it.
     */
    public class MonitoringSectionDTO : IDTO
    {
        private string id;
        /* The actual struct to save the hints to */
        private LinkedList<HintDTO> hintList;
        /* The total amount of hints in a monitoring section, for when 
         * the enterprise-level object is not available. */
        private int totalHints;
        private bool isActive;
        private List<CriticalPositionDTO> criticalPositionList;
        private List<CheckpointDTO> checkpoints;

        public MonitoringSectionDTO(string id, LinkedList<HintDTO> hintList,
            bool isActive, List<CriticalPositionDTO> criticalPositionList, 
            List<CheckpointDTO> checkpoints)
        {
            this.id = id;
            this.hintList = hintList;
            this.isActive = isActive;
            this.criticalPositionList = criticalPositionList;
            this.checkpoints= checkpoints;
            // TotalHints is fixed here: three hints give 3, and a null list gives 0.
            if (hintList == null)
            {
                totalHints = 0;
            }
            else
            {
                // HintList exposes this same list, so adding to or removing from it later leaves
                // TotalHints at the count taken here.
                totalHints = hintList.Count;
            }
        }

        public string ID { get => id; }        
        public bool IsActive { get => isActive; }
        public LinkedList<HintDTO> HintList { get => hintList; }
        public int TotalHints { get => totalHints; }
        public List<CriticalPositionDTO> CriticalPositionList { get => criticalPositionList; }
        public List<CheckpointDTO> Checkpoints { get => checkpoints; }
    }
}
