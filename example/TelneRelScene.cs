/*
 * Builds the TelneRel level in code through Engine: the player, a crate, a hidden tips button and
 * hint panel wired into a HintDisplayView, four checkpoints, and nine section triggers with their
 * critical positions. Per-section data goes into one BootstrapManager through field names built
 * from the section number using Engine.Serialize, which throws ArgumentException for a name the
 * component lacks. HintTexts and CriticalPositionIDs are indexed by section minus one. Engine.Load
 * runs last and injects, activates and starts everything.
 */
using System.Collections.Generic;
using System.Linq;
using TelneRel.Scripts;
using TelneRel.UnityInteractionComponent.View;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Example
{
    /// <summary>
    /// The TelneRel level as the editor holds it: the player, nine monitoring sections with their hints and
    /// critical positions, checkpoints CK001 to CK004 in the third and fourth sections, the tips button and the hint panel.
    /// </summary>
    public class TelneRelScene
    {
        /// <summary>
        /// Filled by Build; the tips button and hint panel start inactive, and the hint texts and
        /// buttons are the panel's children, so they stay hidden with it.
        /// </summary>
        public GameObject Player, Crate, TipsButton, HintPanel, NextHintButton, PrevHintButton;
        public GameObject[] Sections = new GameObject[9];
        /// <summary>
        /// Keyed by the ids in CriticalPositionIDs and in the checkpoint list.
        /// </summary>
        public Dictionary<string, GameObject> CriticalPositions = new Dictionary<string, GameObject>();
        public Dictionary<string, GameObject> Checkpoints = new Dictionary<string, GameObject>();
        public HintDisplayView HintDisplay;
        public Text HintText, HintCounterText;
        public DiContainer Container;

        // Hint texts of each section; section 1 has three hints, section 9 none.
        public static readonly string[][] HintTexts =
        {
            new[] { "Look for the blue bubble", "Jump twice on the third bubble", "The exit is behind the bubbles" },
            new[] { "Park in the free spot" },
            new[] { "Start with the legs", "The back goes last" },
            new[] { "Watch the cashier's hands", "Count the change" },
            new[] { "The switch is in the basement" },
            new[] { "Follow the flicker" },
            new[] { "The key is under the mat" },
            new[] { "Robots fear water" },
            new string[0]
        };

        /// <summary>
        /// Row i belongs to section i + 1; only sections 1, 3, 4 and 5 have critical positions,
        /// section 1 two of them.
        /// </summary>
        public static readonly string[][] CriticalPositionIDs =
        {
            new[] { "CR101", "CR102" }, new string[0], new[] { "CR301" }, new[] { "CR401" },
            new[] { "CR501" }, new string[0], new string[0], new string[0], new string[0]
        };

        /// <summary>Lays out the scene and loads it; leaveOutHintID drops one hint id of the first section.</summary>
        public static TelneRelScene Build(bool leaveOutHintID = false)
        {
            TelneRelScene scene = new TelneRelScene();
            Engine.NewScene("TelneRel");

            // Player at (1.5, 2) and crate at (3, 2), both at the root.
            scene.Player = Trigger("Player", null, 1.5f, 2);
            scene.Crate = Trigger("Crate", null, 3, 2);
            scene.TipsButton = Engine.Spawn("Tips Button", null, 0, 0, false);
            scene.HintPanel = Engine.Spawn("Hint Panel", null, 0, 0, false);
            scene.HintText = Engine.Add<Text>(Engine.Spawn("Hint Text", scene.HintPanel));
            scene.HintCounterText = Engine.Add<Text>(Engine.Spawn("Hint Counter", scene.HintPanel));
            scene.NextHintButton = Engine.Spawn("Next Hint Button", scene.HintPanel);
            scene.PrevHintButton = Engine.Spawn("Previous Hint Button", scene.HintPanel);
            scene.HintDisplay = Engine.Add<HintDisplayView>(Engine.Spawn("Hint Display"), ("hintPanel", scene.HintPanel), ("hintText", scene.HintText),
                ("hintCounterText", scene.HintCounterText), ("nextHintButton", scene.NextHintButton), ("prevHintButton", scene.PrevHintButton));

            GameObject managers = Engine.Spawn("Managers");
            Engine.Add<DependencyManager>(managers);
            BootstrapManager bootstrap = Engine.Add<BootstrapManager>(managers, ("mainCharacter", scene.Player));

            // The four checkpoints all sit at the root origin and carry a MonitoringSectionView
            // like the sections do.
            foreach (string checkpointID in new[] { "CK001", "CK002", "CK003", "CK004" })
            {
                scene.Checkpoints[checkpointID] = Trigger(checkpointID, null, 0, 0);
                Engine.Add<MonitoringSectionView>(scene.Checkpoints[checkpointID], ("tipsButtonPrefab", scene.TipsButton));
            }

            // Sections MS001 to MS009 sit at x = section × 10, so MS003 is at 30 and its CR301
            // child, at local x 2, lands at world x 32.
            for (int section = 1; section <= 9; section++)
            {
                GameObject sectionObject = Trigger("MS00" + section, null, section * 10, 0);
                Engine.Add<MonitoringSectionView>(sectionObject, ("tipsButtonPrefab", scene.TipsButton));
                scene.Sections[section - 1] = sectionObject;

                List<GameObject> criticalPositions = new List<GameObject>();
                foreach (string criticalPositionID in CriticalPositionIDs[section - 1])
                {
                    GameObject criticalPosition = Trigger(criticalPositionID, sectionObject, 2, 0);
                    Engine.Add<StatisticView>(criticalPosition);
                    scene.CriticalPositions[criticalPositionID] = criticalPosition;
                    criticalPositions.Add(criticalPosition);
                }

                List<string> hintContents = HintTexts[section - 1].ToList();
                // Each id is HI, the section number and a two-digit position: section 1 gives
                // HI101, HI102, HI103, and section 9, with no texts, an empty list.
                List<string> hintIDs = hintContents.Select((content, index) => $"HI{section}{index + 1:00}").ToList();
                // Drops only the last id of section 1, leaving HI101 and HI102 against three
                // texts.
                if (leaveOutHintID && section == 1)
                {
                    hintIDs.RemoveAt(hintIDs.Count - 1);
                }

                // Field names are built by appending the number, e.g. hintIDList3, and
                // statisticID3 gets "ST003".
                Engine.Serialize(bootstrap, "monitoringSection" + section, sectionObject);
                Engine.Serialize(bootstrap, "hintIDList" + section, hintIDs);
                Engine.Serialize(bootstrap, "hintContentList" + section, hintContents);
                Engine.Serialize(bootstrap, "criticalPositionList" + section, criticalPositions);
                Engine.Serialize(bootstrap, "statisticID" + section, "ST00" + section);
            }
            List<GameObject> checkpoints = scene.Checkpoints.Values.ToList();
            // Both fields get the very same list instance, so sections 3 and 4 receive all four
            // checkpoints alike.
            Engine.Serialize(bootstrap, "checkpoints3", checkpoints);
            Engine.Serialize(bootstrap, "checkpoints4", checkpoints);

            // Load comes last, with the managers' DependencyManager as installer.
            scene.Container = Engine.Load(managers.GetComponent<DependencyManager>());
            return scene;
        }

        /// <summary>
        /// Same as Engine.Spawn plus a Collider2D, with an explicit position.
        /// </summary>
        private static GameObject Trigger(string name, GameObject parent, float x, float y)
        {
            GameObject trigger = Engine.Spawn(name, parent, x, y);
            Engine.Add<Collider2D>(trigger);
            return trigger;
        }
    }
}
