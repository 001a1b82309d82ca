/*
 * Drives one TelneRel play session through Engine and prints what each step wrote. The scene is
 * driven by trigger callbacks and by direct calls on the hint display. Everything printed about
 * sections and statistics is read back from the JSON files in Application.persistentDataPath, so
 * it shows what was persisted, not in-memory state. Critical positions take a real delay between
 * entry and exit, so decision times come from elapsed wall-clock time.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using TelneRel.MonitoringSectionComponent.FrameworkDriverLayer.Router;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Plays a short TelneRel session by sending the engine's callbacks and the hint panel's button clicks,
    /// and prints what each step changed.
    /// </summary>
    public static class TelneRelSession
    {
        /// <summary>
        /// These are the three persisted files dumped at the end of the session.
        /// </summary>
        private static readonly string[] files = { "player_data.json", "monitoring_section_data.json", "statistic_data.json" };

        public static void Play()
        {
            Step("Set-up with a section whose hint ids and hint texts differ in count");
            // This build leaves out a hint id; the counts printed next show what set-up persisted
            // with the mismatched lists, and the scene itself is not kept.
            TelneRelScene.Build(leaveOutHintID: true);
            Print($"sections persisted: {Read("monitoring_section_data.json").Count}; statistics: {Read("statistic_data.json").Count}; players: {Read("player_data.json").Count}");

            TelneRelScene scene = TelneRelScene.Build();
            Step("Set-up");
            Print($"sections persisted: {Read("monitoring_section_data.json").Count}; statistics: {Read("statistic_data.json").Count}; players: {Read("player_data.json").Count}");
            foreach (JToken section in Read("monitoring_section_data.json"))
            {
                // JToken's indexer yields null for a missing property, so a section without
                // Checkpoints prints an empty list.
                Print($"{section["ID"]}: {section["HintList"].Count()} hints, critical positions [{string.Join(", ", section["CriticalPositionList"].Select(position => position["ID"]))}], checkpoints [{string.Join(", ", section["Checkpoints"]?.Select(checkpoint => checkpoint["ID"]) ?? new JToken[0])}]");
            }

            Step("A crate, then the player, enter MS001");
            // The crate enters first so the printed state shows whether a non-player body
            // activates the section.
            Engine.Trigger("OnTriggerEnter2D", scene.Crate, scene.Sections[0]);
            Print($"after the crate: active section {ActiveSection(scene)}; tips button shown: {scene.TipsButton.activeSelf}");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Sections[0]);
            Print($"after the player: active section {ActiveSection(scene)}; tips button shown: {scene.TipsButton.activeSelf}");

            Step("The tips button opens the hints; next, next, previous");
            scene.HintDisplay.ShowFirstHint();
            PrintHint(scene);
            scene.HintDisplay.ShowNextHint();
            PrintHint(scene);
            scene.HintDisplay.ShowNextHint();
            PrintHint(scene);
            scene.HintDisplay.ShowPrevHint();
            PrintHint(scene);
            // SeenHintIDList is read back from statistic_data.json, so it lists only what has
            // already been written to disk.
            Print($"hints seen: [{string.Join(", ", Statistic("MS001")["SeenHintIDList"])}]");

            Step("The player takes 120 ms to decide at CR101 and 60 ms at CR102");
            Decide(scene, "CR101", 120);
            Decide(scene, "CR102", 60);
            JToken statistic = Statistic("MS001");
            // Decision times are measured from real elapsed time, so they come out near 120 and 60
            // ms but not exactly.
            Print($"interactions: {statistic["TotalCriticalPositionInteractions"]}; decision times: [{string.Join(", ", statistic["CriticalPositionDecisionTimeList"].Select(time => $"{(float)time:0}"))}] ms");

            Step("The player leaves MS001: its statistic is compiled");
            Engine.Trigger("OnTriggerExit2D", scene.Player, scene.Sections[0]);
            Print($"active section {ActiveSection(scene)}; tips button shown: {scene.TipsButton.activeSelf}");
            PrintStatistic("MS001");

            Step("The player crosses MS002, which has no critical position");
            // MS002 has no critical position, so its statistic shows how an average is stored over
            // zero decisions.
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Sections[1]);
            Engine.Trigger("OnTriggerExit2D", scene.Player, scene.Sections[1]);
            Print($"active section {ActiveSection(scene)}");
            PrintStatistic("MS002");

            Step("The player crosses MS003 by CK001 and CK002, and MS004 by CK003 and CK004");
            Cross(scene, 2, "CK001", "CK002");
            Cross(scene, 3, "CK003", "CK004");
            PrintStatistic("MS003");
            PrintStatistic("MS004");

            Step("The session's files in " + Application.persistentDataPath);
            foreach (string file in files)
            {
                Console.WriteLine($"--- {file}");
                Console.WriteLine(File.ReadAllText(Path.Combine(Application.persistentDataPath, file)));
            }
        }

        /// <summary>
        /// Thread.Sleep blocks between entry and exit, so the wall-clock gap between the two
        /// callbacks is the decision time.
        /// </summary>
        private static void Decide(TelneRelScene scene, string criticalPositionID, int milliseconds)
        {
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.CriticalPositions[criticalPositionID]);
            Thread.Sleep(milliseconds);
            Engine.Trigger("OnTriggerExit2D", scene.Player, scene.CriticalPositions[criticalPositionID]);
        }

        /// <summary>
        /// Checkpoints are entered in the order given, all between the section's entry and exit.
        /// </summary>
        private static void Cross(TelneRelScene scene, int sectionIndex, params string[] checkpointIDs)
        {
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Sections[sectionIndex]);
            foreach (string checkpointID in checkpointIDs)
            {
                Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Checkpoints[checkpointID]);
            }
            Engine.Trigger("OnTriggerExit2D", scene.Player, scene.Sections[sectionIndex]);
        }

        private static string ActiveSection(TelneRelScene scene)
        {
            // The router returns JSON text; a missing or null ID casts to null and prints as
            // "none".
            return (string)JObject.Parse(scene.Container.Resolve<IMonitoringSectionRouter>().GetActiveMonitoringSection())["ID"] ?? "none";
        }

        private static void PrintHint(TelneRelScene scene)
        {
            Print($"hint {scene.HintCounterText.text}: \"{scene.HintText.text}\"; next button: {scene.NextHintButton.activeSelf}; previous button: {scene.PrevHintButton.activeSelf}");
        }

        private static void PrintStatistic(string monitoringSectionID)
        {
            JToken statistic = Statistic(monitoringSectionID);
            Print($"{statistic["ID"]} of {monitoringSectionID}: completion time {(double)statistic["CompletionTime"]:0} ms; hints seen {statistic["SeenHintIDList"].Count()}; critical position interactions {statistic["TotalCriticalPositionInteractions"]}; average decision time {statistic["AverageCriticalPositionDecisionTime"]}; chose hard path {statistic["ChoseHardPath"]}; chose easy path {statistic["ChoseEasyPath"]}");
        }

        private static JToken Statistic(string monitoringSectionID)
        {
            // First throws InvalidOperationException when no statistic exists for the section.
            return Read("statistic_data.json").First(statistic => (string)statistic["MonitoringSectionID"] == monitoringSectionID);
        }

        /// <summary>
        /// The file is read and parsed again on every call, so each read sees the latest write.
        /// </summary>
        private static JArray Read(string file) => JArray.Parse(File.ReadAllText(Path.Combine(Application.persistentDataPath, file)));

        private static void Step(string title) => Console.WriteLine($"\n== TelneRel {title}");

        private static void Print(string line) => Console.WriteLine("   " + line);
    }
}
