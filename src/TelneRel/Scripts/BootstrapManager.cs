/*
 * Registers a scene's starting state with three injected routers when the scene starts. Start
 * turns the inspector-filled data of nine sections into DTOs. Hint texts become linked lists whose
 * two flags mark their neighbours, and critical positions and checkpoints are reduced to their
 * object names. Each DTO is serialized to a JSON string with Newtonsoft.Json and passed to a
 * router, so the routers receive strings rather than scene objects. Construct must have stored the
 * routers before Start runs; Start then registers all sections, then one statistic per section
 * keyed by that section's object name, and finally the player.
 */
using System;
using System.Collections.Generic;
using TelneRel.MonitoringSectionComponent.FrameworkDriverLayer.Router;
using TelneRel.PlayerComponent.FrameworkDriverLayer.Router;
using TelneRel.Scripts;
using TelneRel.Shared.DTO;
using TelneRel.StatisticComponent.FrameworkDriverLayer.Router;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using Zenject;
using Object = System.Object;

namespace TelneRel.Scripts
{
    /// <summary>
    /// The inspector fields and router fields are read only in Start, which Unity runs once per
    /// component, so changing inspector values later has no effect on what the routers already
    /// hold.
    /// </summary>
    public class BootstrapManager : MonoBehaviour
    {
        /// <summary>
        /// Only its transform name and the x and y of its position at Start are sent, so moving it
        /// afterwards does not update the registered player.
        /// </summary>
        [SerializeField]
        GameObject mainCharacter;

        /// <summary>
        /// Each numbered group, 1 to 9, describes one section. Start pairs the section object, hint
        /// lists, critical positions and statistic ID only by that digit, so all members of a group
        /// must share it.
        /// </summary>
        [Space]
        [SerializeField]
        GameObject monitoringSection1;

        /// <summary>
        /// Paired by index with hintContentList1: entry i here is the ID for content entry i. If
        /// the two counts differ, Start throws before anything is registered.
        /// </summary>
        [SerializeField]
        List<string> hintIDList1;

        /// <summary>
        /// The order of this list sets the order of the hint chain and so decides which hints get
        /// which neighbour flags.
        /// </summary>
        [SerializeField]
        List<string> hintContentList1;

        /// <summary>
        /// Only the names of these objects are sent, so two objects with the same name produce DTOs
        /// carrying the same name.
        /// </summary>
        [SerializeField]
        List<GameObject> criticalPositionList1;

        /// <summary>
        /// Sent together with monitoringSection1's name, which links this statistic to that
        /// section.
        /// </summary>
        [SerializeField]
        string statisticID1;

        /// <summary>
        /// Same layout as group 1; hintIDList2 and hintContentList2 are also checked for equal
        /// length before any router call.
        /// </summary>
        [Space]
        [SerializeField]
        GameObject monitoringSection2;

        [SerializeField]
        List<string> hintIDList2;

        [SerializeField]
        List<string> hintContentList2;

        [SerializeField]
        List<GameObject> criticalPositionList2;

        [SerializeField]
        string statisticID2;

        [Space]
        [SerializeField]
        GameObject monitoringSection3;

        [SerializeField]
        List<string> hintIDList3;

        [SerializeField]
        List<string> hintContentList3;

        [SerializeField]
        List<GameObject> criticalPositionList3;

        /// <summary>
        /// Only sections 3 and 4 have checkpoint lists, and the other sections are registered with
        /// null in that place rather than an empty list.
        /// </summary>
        [SerializeField]
        List<GameObject> checkpoints3;

        [SerializeField]
        string statisticID3;

        [Space]
        [SerializeField]
        GameObject monitoringSection4;

        [SerializeField]
        List<string> hintIDList4;

        [SerializeField]
        List<string> hintContentList4;

        [SerializeField]
        List<GameObject> criticalPositionList4;

        /// <summary>
        /// Each object becomes one CheckpointDTO in list order, with its flag set to false.
        /// </summary>
        [SerializeField]
        List<GameObject> checkpoints4;

        [SerializeField]
        string statisticID4;

        [Space]
        [SerializeField]
        GameObject monitoringSection5;

        [SerializeField]
        List<string> hintIDList5;

        [SerializeField]
        List<string> hintContentList5;

        [SerializeField]
        List<GameObject> criticalPositionList5;

        [SerializeField]
        string statisticID5;

        [Space]
        [SerializeField]
        GameObject monitoringSection6;

        [SerializeField]
        List<string> hintIDList6;

        [SerializeField]
        List<string> hintContentList6;

        [SerializeField]
        List<GameObject> criticalPositionList6;

        [SerializeField]
        string statisticID6;

        [Space]
        [SerializeField]
        GameObject monitoringSection7;

        [SerializeField]
        List<string> hintIDList7;

        [SerializeField]
        List<string> hintContentList7;

        [SerializeField]
        List<GameObject> criticalPositionList7;

        [SerializeField]
        string statisticID7;

        [Space]
        [SerializeField]
        GameObject monitoringSection8;

        [SerializeField]
        List<string> hintIDList8;

        [SerializeField]
        List<string> hintContentList8;

        [SerializeField]
        List<GameObject> criticalPositionList8;
        
        [SerializeField]
        string statisticID8;
        
        [Space]
        [SerializeField]
        GameObject monitoringSection9;

        [SerializeField]
        List<string> hintIDList9;

        [SerializeField]
        List<string> hintContentList9;

        [SerializeField]
        List<GameObject> criticalPositionList9;
        
        [SerializeField]
        string statisticID9;
        /// <summary>
        /// Set only in Construct; Start calls AddNewMonitoringSection on it nine times, once per
        /// section.
        /// </summary>
        private IMonitoringSectionRouter monitoringSectionRouter;

        /// <summary>
        /// Receives a single AddNewPlayer call, which is the last step of Start.
        /// </summary>
        private IPlayerRouter playerRouter;

        /// <summary>
        /// Receives one AddNewStatistic call per section, after all sections have been added.
        /// </summary>
        private IStatisticRouter statisticRouter;


        //主要是负责在这里主动创建MonitoringSections 和 Statistics,然后passvalue to router
        [Inject]
        public void Construct(IMonitoringSectionRouter monitoringSectionRouter, IPlayerRouter playerRouter,
            IStatisticRouter statisticRouter)
        {
            // Zenject calls this [Inject] method and supplies the bound router implementations.
            // Start uses all three fields without checking them, so they must be assigned before
            // Start runs.
            this.monitoringSectionRouter = monitoringSectionRouter;
            this.playerRouter = playerRouter;
            this.statisticRouter = statisticRouter;
        }

        /// <summary>
        /// Builds every DTO collection and checks the hint counts for sections 1 and 2 before the
        /// first router call. A thrown exception therefore leaves all three routers untouched;
        /// otherwise registration follows in a fixed order.
        /// </summary>
        void Start()
        {
            // One hint chain per section. A section with no hint content keeps an empty list, and
            // that empty list is still sent.
            LinkedList<HintDTO> hintList1 = new LinkedList<HintDTO>();
            LinkedList<HintDTO> hintList2 = new LinkedList<HintDTO>();
            LinkedList<HintDTO> hintList3 = new LinkedList<HintDTO>();
            LinkedList<HintDTO> hintList4 = new LinkedList<HintDTO>();
            LinkedList<HintDTO> hintList5 = new LinkedList<HintDTO>();
            LinkedList<HintDTO> hintList6 = new LinkedList<HintDTO>();
            LinkedList<HintDTO> hintList7 = new LinkedList<HintDTO>();
            LinkedList<HintDTO> hintList8 = new LinkedList<HintDTO>();
            LinkedList<HintDTO> hintList9 = new LinkedList<HintDTO>();
            

            // Filled from criticalPositionListN in the same order as the inspector lists.
            List<CriticalPositionDTO> criticalPositionDTOList1 = new List<CriticalPositionDTO>();
            List<CriticalPositionDTO> criticalPositionDTOList2 = new List<CriticalPositionDTO>();
            List<CriticalPositionDTO> criticalPositionDTOList3 = new List<CriticalPositionDTO>();
            List<CriticalPositionDTO> criticalPositionDTOList4 = new List<CriticalPositionDTO>();
            List<CriticalPositionDTO> criticalPositionDTOList5 = new List<CriticalPositionDTO>();
            List<CriticalPositionDTO> criticalPositionDTOList6 = new List<CriticalPositionDTO>();
            List<CriticalPositionDTO> criticalPositionDTOList7 = new List<CriticalPositionDTO>();
            List<CriticalPositionDTO> criticalPositionDTOList8 = new List<CriticalPositionDTO>();
            List<CriticalPositionDTO> criticalPositionDTOList9 = new List<CriticalPositionDTO>();

            // Only sections 3 and 4 get checkpoint lists; the others pass null.
            List<CheckpointDTO> checkPointsList3 = new List<CheckpointDTO>();
            List<CheckpointDTO> checkPointsList4 = new List<CheckpointDTO>();

            //Position Babble Level
            if (hintContentList1.Count != hintIDList1.Count)
            {
                // Thrown before any router call, so a count mismatch registers nothing at all for
                // the scene.
                throw new Exception("The number of Hind IDs should be same as the number of Hints");
            }

            // Three cases: more than one hint builds a chain with neighbour flags, exactly one
            // hint gets both flags false, and zero hints adds nothing.
            if (hintContentList1.Count > 1)
            {
                for (int i = 0; i < hintContentList1.Count; i++)
                {
                    // The two flags encode position: the first is true only when a later hint
                    // follows, and the second only when an earlier one precedes. For three hints
                    // A, B, C this gives A(true,false), B(true,true), C(false,true).
                    if (i == 0)
                    {
                        // First hint: something follows it and nothing precedes it.
                        hintList1.AddLast(new HintDTO(hintIDList1[i], hintContentList1[i], true, false));
                    }
                    else if (i == hintContentList1.Count - 1)
                    {
                        // Last hint: nothing follows it and one precedes it. The index test
                        // depends on Count > 1, so that 0 and Count-1 are different indexes.
                        hintList1.AddLast(new HintDTO(hintIDList1[i], hintContentList1[i], false, true));
                    }
                    else
                    {
                        // Middle hints exist only when Count is 3 or more, and they have
                        // neighbours on both sides.
                        hintList1.AddLast(new HintDTO(hintIDList1[i], hintContentList1[i], true, true));
                    }
                }
            }
            else if(hintContentList1.Count == 1)
            {
                // A lone hint has no neighbours, so both flags are false. The loop above would
                // instead have given it (true,false), because it tests i == 0 first.
                hintList1.AddLast(new HintDTO(hintIDList1[0], hintContentList1[0], false, false));
            }


            //Parking lot
            if (hintContentList2.Count != hintIDList2.Count)
            {
                // Same check and message as for section 1, and it also runs before any router
                // call.
                throw new Exception("The number of Hind IDs should be same as the number of Hints");
            }

            if (hintContentList2.Count > 1)
            {
                for (int i = 0; i < hintContentList2.Count; i++)
                {
                    if (i == 0)
                    {
                        hintList2.AddLast(new HintDTO(hintIDList2[i], hintContentList2[i], true, false));
                    }
                    else if (i == hintContentList2.Count - 1)
                    {
                        hintList2.AddLast(new HintDTO(hintIDList2[i], hintContentList2[i], false, true));
                    }
                    else
                    {
                        hintList2.AddLast(new HintDTO(hintIDList2[i], hintContentList2[i], true, true));
                    }
                }
            }
            else if (hintContentList2.Count == 1)
            {
                hintList2.AddLast(new HintDTO(hintIDList2[0], hintContentList2[0], false, false));
            }

            // -------------------------------------------------------
            //Assemble Chair
            
            if (hintContentList3.Count > 1)
            {
                // Same chain-building as section 1. Hint IDs are read by content index, so
                // hintIDList3 needs at least as many entries as hintContentList3.
                for (int i = 0; i < hintContentList3.Count; i++)
                {
                    if (i == 0)
                    {
                        hintList3.AddLast(new HintDTO(hintIDList3[i], hintContentList3[i], true, false));
                    }
                    else if (i == hintContentList3.Count - 1)
                    {
                        hintList3.AddLast(new HintDTO(hintIDList3[i], hintContentList3[i], false, true));
                    }
                    else
                    {
                        hintList3.AddLast(new HintDTO(hintIDList3[i], hintContentList3[i], true, true));
                    }
                }
            }
            else if (hintContentList3.Count == 1)
            {
                // Single-hint case, with flags (false,false) as in section 1.
                hintList3.AddLast(new HintDTO(hintIDList3[0], hintContentList3[0], false, false));
            }

            // --------------------------------------------------------
            //Trickery On Cash Register

            if (hintContentList4.Count > 1)
            {
                for (int i = 0; i < hintContentList4.Count; i++)
                {
                    if (i == 0)
                    {
                        hintList4.AddLast(new HintDTO(hintIDList4[i], hintContentList4[i], true, false));
                    }
                    else if (i == hintContentList4.Count - 1)
                    {
                        hintList4.AddLast(new HintDTO(hintIDList4[i], hintContentList4[i], false, true));
                    }
                    else
                    {
                        hintList4.AddLast(new HintDTO(hintIDList4[i], hintContentList4[i], true, true));
                    }
                }
            }
            else if (hintContentList4.Count == 1)
            {
                hintList4.AddLast(new HintDTO(hintIDList4[0], hintContentList4[0], false, false));
            }

            // --------------------------------------------------------
            //Turn Off Power

            
            if (hintContentList5.Count > 1)
            {
                for (int i = 0; i < hintContentList5.Count; i++)
                {
                    if (i == 0)
                    {
                        hintList5.AddLast(new HintDTO(hintIDList5[i], hintContentList5[i], true, false));
                    }
                    else if (i == hintContentList5.Count - 1)
                    {
                        hintList5.AddLast(new HintDTO(hintIDList5[i], hintContentList5[i], false, true));
                    }
                    else
                    {
                        hintList5.AddLast(new HintDTO(hintIDList5[i], hintContentList5[i], true, true));
                    }
                }
            }
            else if (hintContentList5.Count == 1)
            {
                hintList5.AddLast(new HintDTO(hintIDList5[0], hintContentList5[0], false, false));
            }

            // --------------------------------------------------------
            //Flicker Light

            if (hintContentList6.Count > 1)
            {
                for (int i = 0; i < hintContentList6.Count; i++)
                {
                    if (i == 0)
                    {
                        hintList6.AddLast(new HintDTO(hintIDList6[i], hintContentList6[i], true, false));
                    }
                    else if (i == hintContentList6.Count - 1)
                    {
                        hintList6.AddLast(new HintDTO(hintIDList6[i], hintContentList6[i], false, true));
                    }
                    else
                    {
                        hintList6.AddLast(new HintDTO(hintIDList6[i], hintContentList6[i], true, true));
                    }
                }
            }
            else if (hintContentList6.Count == 1)
            {
                hintList6.AddLast(new HintDTO(hintIDList6[0], hintContentList6[0], false, false));
            }

            // --------------------------------------------------------
            //Unlocked the door

            if (hintContentList7.Count > 1)
            {
                for (int i = 0; i < hintContentList7.Count; i++)
                {
                    if (i == 0)
                    {
                        hintList7.AddLast(new HintDTO(hintIDList7[i], hintContentList7[i], true, false));
                    }
                    else if (i == hintContentList7.Count - 1)
                    {
                        hintList7.AddLast(new HintDTO(hintIDList7[i], hintContentList7[i], false, true));
                    }
                    else
                    {
                        hintList7.AddLast(new HintDTO(hintIDList7[i], hintContentList7[i], true, true));
                    }
                }
            }
            else if (hintContentList7.Count == 1)
            {
                hintList7.AddLast(new HintDTO(hintIDList7[0], hintContentList7[0], false, false));
            }

            // --------------------------------------------------------
            //Battery Guard Robot

            if (hintContentList8.Count > 1)
            {
                for (int i = 0; i < hintContentList8.Count; i++)
                {
                    if (i == 0)
                    {
                        hintList8.AddLast(new HintDTO(hintIDList8[i], hintContentList8[i], true, false));
                    }
                    else if (i == hintContentList8.Count - 1)
                    {
                        hintList8.AddLast(new HintDTO(hintIDList8[i], hintContentList8[i], false, true));
                    }
                    else
                    {
                        hintList8.AddLast(new HintDTO(hintIDList8[i], hintContentList8[i], true, true));
                    }
                }
            }
            else if (hintContentList8.Count == 1)
            {
                hintList8.AddLast(new HintDTO(hintIDList8[0], hintContentList8[0], false, false));
            }

            // --------------------------------------------------------
            //End level

            if (hintContentList9.Count > 1)
            {
                // Section 9 follows the same rule. Its chain goes into hintList9 and is sent with
                // criticalPositionDTOList9 and no checkpoints.
                for (int i = 0; i < hintContentList9.Count; i++)
                {
                    if (i == 0)
                    {
                        hintList9.AddLast(new HintDTO(hintIDList9[i], hintContentList9[i], true, false));
                    }
                    else if (i == hintContentList9.Count - 1)
                    {
                        hintList9.AddLast(new HintDTO(hintIDList9[i], hintContentList9[i], false, true));
                    }
                    else
                    {
                        hintList9.AddLast(new HintDTO(hintIDList9[i], hintContentList9[i], true, true));
                    }
                }
            }
            else if (hintContentList9.Count == 1)
            {
                hintList9.AddLast(new HintDTO(hintIDList9[0], hintContentList9[0], false, false));
            }
            
            // --------------------------------------------------------



            foreach (GameObject criticalPosition in criticalPositionList1)
            {
                // The DTO keeps only the transform's name; the object's position and other data
                // are not sent.
                criticalPositionDTOList1.Add(new CriticalPositionDTO(criticalPosition.transform.name));
            }

            foreach (GameObject criticalPosition in criticalPositionList2)
            {
                criticalPositionDTOList2.Add(new CriticalPositionDTO(criticalPosition.transform.name));
            }

            foreach (GameObject criticalPosition in criticalPositionList3)
            {
                criticalPositionDTOList3.Add(new CriticalPositionDTO(criticalPosition.transform.name));
            }

            foreach (GameObject criticalPosition in criticalPositionList4)
            {
                criticalPositionDTOList4.Add(new CriticalPositionDTO(criticalPosition.transform.name));
            }
            
            foreach (GameObject criticalPosition in criticalPositionList5)
            {
                criticalPositionDTOList5.Add(new CriticalPositionDTO(criticalPosition.transform.name));
            }
            
            foreach (GameObject criticalPosition in criticalPositionList6)
            {
                criticalPositionDTOList6.Add(new CriticalPositionDTO(criticalPosition.transform.name));
            }
            
            foreach (GameObject criticalPosition in criticalPositionList7)
            {
                criticalPositionDTOList7.Add(new CriticalPositionDTO(criticalPosition.transform.name));
            }
            
            foreach (GameObject criticalPosition in criticalPositionList8)
            {
                criticalPositionDTOList8.Add(new CriticalPositionDTO(criticalPosition.transform.name));
            }
            
            foreach (GameObject criticalPosition in criticalPositionList9)
            {
                criticalPositionDTOList9.Add(new CriticalPositionDTO(criticalPosition.transform.name));
            }

            // Checkpoints are added in list order, and each one starts with its flag false.
            foreach (GameObject checkpoint in checkpoints3)
            {
                checkPointsList3.Add(new CheckpointDTO(checkpoint.transform.name, false));
            }
            
            foreach (GameObject checkpoint in checkpoints4)
            {
                checkPointsList4.Add(new CheckpointDTO(checkpoint.transform.name, false));
            }

            //Create a new monitoringSectionDTO
            monitoringSectionRouter.AddNewMonitoringSection(JsonConvert.SerializeObject(
                new MonitoringSectionDTO(monitoringSection1.transform.name, hintList1,
                    false, criticalPositionDTOList1, null)));

            // Like section 1 above, each section is sent as JSON built from its object name, its
            // hint chain, a false flag, its critical positions and its checkpoints. The router
            // receives the string, not the DTO objects.
            monitoringSectionRouter.AddNewMonitoringSection(JsonConvert.SerializeObject(
                new MonitoringSectionDTO(monitoringSection2.transform.name, hintList2,
                    false, criticalPositionDTOList2, null)));
            
            // Section 3 is the first section to carry a checkpoint list instead of null.
            monitoringSectionRouter.AddNewMonitoringSection(JsonConvert.SerializeObject(
                new MonitoringSectionDTO(monitoringSection3.transform.name, hintList3,
                    false, criticalPositionDTOList3, checkPointsList3)));
            
            // Section 4 is the only other section with checkpoints.
            monitoringSectionRouter.AddNewMonitoringSection(JsonConvert.SerializeObject(
                new MonitoringSectionDTO(monitoringSection4.transform.name, hintList4,
                    false, criticalPositionDTOList4, checkPointsList4)));
            
            monitoringSectionRouter.AddNewMonitoringSection(JsonConvert.SerializeObject(
                new MonitoringSectionDTO(monitoringSection5.transform.name, hintList5,
                    false, criticalPositionDTOList5, null)));
            
            monitoringSectionRouter.AddNewMonitoringSection(JsonConvert.SerializeObject(
                new MonitoringSectionDTO(monitoringSection6.transform.name, hintList6,
                    false, criticalPositionDTOList6, null)));
            
            monitoringSectionRouter.AddNewMonitoringSection(JsonConvert.SerializeObject(
                new MonitoringSectionDTO(monitoringSection7.transform.name, hintList7,
                    false, criticalPositionDTOList7, null)));
            
            monitoringSectionRouter.AddNewMonitoringSection(JsonConvert.SerializeObject(
                new MonitoringSectionDTO(monitoringSection8.transform.name, hintList8,
                    false, criticalPositionDTOList8, null)));
            
            // Last section. After this call, every section name that the statistics below refer to
            // has been sent to the monitoring section router.
            monitoringSectionRouter.AddNewMonitoringSection(JsonConvert.SerializeObject(
                new MonitoringSectionDTO(monitoringSection9.transform.name, hintList9,
                    false, criticalPositionDTOList9, null)));


            //Create a new StatisticDTO
            statisticRouter.AddNewStatistic(JsonConvert.SerializeObject(new StatisticDTO(statisticID1,
                monitoringSection1.transform.name)));
            
            // Each statistic pairs its inspector ID with its section's transform name, the same
            // string the section was registered under. Renaming a section object therefore changes
            // both together.
            statisticRouter.AddNewStatistic(JsonConvert.SerializeObject(new StatisticDTO(statisticID2,
                monitoringSection2.transform.name)));
            
            statisticRouter.AddNewStatistic(JsonConvert.SerializeObject(new StatisticDTO(statisticID3,
                monitoringSection3.transform.name)));
            
            statisticRouter.AddNewStatistic(JsonConvert.SerializeObject(new StatisticDTO(statisticID4,
                monitoringSection4.transform.name)));
            
            statisticRouter.AddNewStatistic(JsonConvert.SerializeObject(new StatisticDTO(statisticID5,
                monitoringSection5.transform.name)));
            
            statisticRouter.AddNewStatistic(JsonConvert.SerializeObject(new StatisticDTO(statisticID6,
                monitoringSection6.transform.name)));
            
            statisticRouter.AddNewStatistic(JsonConvert.SerializeObject(new StatisticDTO(statisticID7,
                monitoringSection7.transform.name)));
            
            statisticRouter.AddNewStatistic(JsonConvert.SerializeObject(new StatisticDTO(statisticID8,
                monitoringSection8.transform.name)));
            
            // Last statistic. The player follows as JSON holding mainCharacter's name and the x
            // and y of its world position at this moment; z is not sent.
            statisticRouter.AddNewStatistic(JsonConvert.SerializeObject(new StatisticDTO(statisticID9,
                monitoringSection9.transform.name)));

            //Create a new PlayerDTO

            playerRouter.AddNewPlayer(JsonConvert.SerializeObject(new PlayerDTO(
                mainCharacter.transform.name,
                mainCharacter.transform.position.x,
                mainCharacter.transform.position.y)));
        }
    }
}
