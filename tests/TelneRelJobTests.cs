/*
 * Plays each TelneRel job end to end. Trigger events go from the player or a crate to scene
 * objects, hints are stepped through the views, and results are read back through routers,
 * repositories and the JSON files in the data folder. The helpers resolve the active section ID
 * and a section's Statistic from the scene container, so each test must set the scene field before
 * using them. Timing checks sleep a known number of milliseconds and then accept a wide upper
 * bound.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Example;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TelneRel.MonitoringSectionComponent.FrameworkDriverLayer.Router;
using TelneRel.Shared.DTO;
using TelneRel.StatisticComponent.AppicationBusinessRules.Repository;
using TelneRel.StatisticComponent.EnterpriseBusinessRules;
using TelneRel.StatisticComponent.FrameworkDriverLayer.Router;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>One test for each job of TelneRel, played through DependencyManager, BootstrapManager and the views.</summary>
    public class TelneRelJobTests : SceneTest
    {
        /// <summary>
        /// Each test builds its own scene and stores it here for the helpers below.
        /// </summary>
        private TelneRelScene scene;

        /// <summary>
        /// The router returns the active section as JSON, and only its ID field is read; the tests
        /// expect null when no section is active.
        /// </summary>
        private string ActiveSection => (string)JObject.Parse(scene.Container.Resolve<IMonitoringSectionRouter>().GetActiveMonitoringSection())["ID"];

        private Statistic StatisticOf(string monitoringSectionID) => scene.Container.Resolve<IStatisticRepository>().GetStatisticByMonitoringSectionID(monitoringSectionID);

        /// <summary>
        /// Enter and Leave always send the player as the triggering object.
        /// </summary>
        private void Enter(GameObject other) => Engine.Trigger("OnTriggerEnter2D", scene.Player, other);

        private void Leave(GameObject other) => Engine.Trigger("OnTriggerExit2D", scene.Player, other);

        [Fact]
        public void SetUpRefusesASectionWhoseHintIdsAndTextsDifferInCount()
        {
            // A section built without one hint ID must be refused, and the refusal is only logged,
            // not thrown.
            TelneRelScene.Build(leaveOutHintID: true);

            Assert.Contains("The number of Hind IDs should be same as the number of Hints", Log);
            // With the section refused, the section file is written as an empty JSON array.
            Assert.Equal("[]", DataFile("monitoring_section_data.json"));

            // A correct build in the same folder then writes all nine sections and nine matching
            // statistics.
            scene = TelneRelScene.Build();

            Assert.Equal(9, JArray.Parse(DataFile("monitoring_section_data.json")).Count);
            Assert.Equal(9, JArray.Parse(DataFile("statistic_data.json")).Count);
        }

        [Fact]
        public void EnteringActivatesTheSectionForThePlayerOnlyAndLeavingCompilesAndDeactivatesIt()
        {
            scene = TelneRelScene.Build();

            // A crate entering the section must neither activate it nor show the tips button.
            Engine.Trigger("OnTriggerEnter2D", scene.Crate, scene.Sections[0]);
            Assert.Null(ActiveSection);
            Assert.False(scene.TipsButton.activeSelf);

            Enter(scene.Sections[0]);
            Assert.Equal("MS001", ActiveSection);
            Assert.True(scene.TipsButton.activeSelf);

            // The 20 ms sleep gives a lower bound for the completion time checked after leaving;
            // 10000 ms is only a generous upper limit.
            Thread.Sleep(20);
            Leave(scene.Sections[0]);
            Assert.Null(ActiveSection);
            Assert.False(scene.TipsButton.activeSelf);
            Assert.InRange(StatisticOf("MS001").CompletionTime, 20, 10000);
        }

        [Fact]
        public void HintsStepForwardAndBackAndEachIsCountedOnceAsSeenAndARefusedStepLeavesTheCounterAsItWas()
        {
            scene = TelneRelScene.Build();
            Enter(scene.Sections[0]);

            scene.HintDisplay.ShowFirstHint();
            Assert.Equal("1/3", scene.HintCounterText.text);
            Assert.Equal("Look for the blue bubble", scene.HintText.text);
            // The first hint has no predecessor, so its Prev button is hidden.
            Assert.False(scene.PrevHintButton.activeSelf);

            Leave(scene.Sections[0]);
            // Once the section is left, stepping must throw and leave the counter and text
            // unchanged at 1/3.
            Assert.Throws<ArgumentException>(() => scene.HintDisplay.ShowNextHint());
            Assert.Equal("1/3", scene.HintCounterText.text);
            Assert.Equal("Look for the blue bubble", scene.HintText.text);
            Enter(scene.Sections[0]);
            scene.HintDisplay.ShowNextHint();
            Assert.Equal("2/3", scene.HintCounterText.text);

            scene.HintDisplay.ShowNextHint();
            Assert.Equal("The exit is behind the bubbles", scene.HintText.text);
            // On the third of three hints the Next button is hidden.
            Assert.False(scene.NextHintButton.activeSelf);

            Leave(scene.Sections[0]);
            Assert.Throws<ArgumentException>(() => scene.HintDisplay.ShowPrevHint());
            Enter(scene.Sections[0]);
            scene.HintDisplay.ShowPrevHint();
            Assert.Equal("2/3", scene.HintCounterText.text);
            // Stepping back to hint 2 shows both buttons again.
            Assert.True(scene.NextHintButton.activeSelf && scene.PrevHintButton.activeSelf);
            // The seen list holds each of the three hints once, even though hint 2 was shown
            // twice.
            Assert.Equal(new[] { "HI101", "HI102", "HI103" }, StatisticOf("MS001").SeenHintIDList);
        }

        [Fact]
        public void CriticalPositionsRecordTheTimeToDecideAndTheInteractions()
        {
            scene = TelneRelScene.Build();
            Enter(scene.Sections[0]);

            Enter(scene.CriticalPositions["CR101"]);
            // Staying 30 ms inside the critical position sets the lower bound of its single
            // decision time.
            Thread.Sleep(30);
            Leave(scene.CriticalPositions["CR101"]);
            Leave(scene.Sections[0]);

            Statistic statistic = StatisticOf("MS001");
            Assert.Equal(1, statistic.TotalCriticalPositionInteractions);
            Assert.InRange(statistic.CriticalPositionDecisionTimeList.Single(), 30, 10000);
            // With one interaction, the average must equal that one decision time cast to int.
            Assert.Equal((int)statistic.CriticalPositionDecisionTimeList.Single(), statistic.AverageCriticalPositionDecisionTime);
        }

        [Fact]
        public void CheckpointsPassedChooseTheHardOrTheEasyPath()
        {
            scene = TelneRelScene.Build();

            // Passing CK001 and CK002 in MS003, and CK003 and CK004 in MS004, is expected to mark
            // the hard and the easy path respectively.
            Enter(scene.Sections[2]);
            Enter(scene.Checkpoints["CK001"]);
            Enter(scene.Checkpoints["CK002"]);
            Leave(scene.Sections[2]);
            Enter(scene.Sections[3]);
            Enter(scene.Checkpoints["CK003"]);
            Enter(scene.Checkpoints["CK004"]);
            Leave(scene.Sections[3]);

            Assert.True(StatisticOf("MS003").ChoseHardPath);
            Assert.False(StatisticOf("MS003").ChoseEasyPath);
            Assert.True(StatisticOf("MS004").ChoseEasyPath);
            Assert.False(StatisticOf("MS004").ChoseHardPath);
        }

        [Fact]
        public void StatisticRouterRecordsDamageDeathsAndDistancesOfTheActiveSection()
        {
            scene = TelneRelScene.Build();
            IStatisticRouter router = scene.Container.Resolve<IStatisticRouter>();
            Enter(scene.Sections[4]);

            // Each router call takes and returns JSON, so the DTOs are serialised in and
            // deserialised out.
            StatisticDTO damaged = JsonConvert.DeserializeObject<StatisticDTO>(router.UpdateDamageTakenInActiveMonitoringSection(JsonConvert.SerializeObject(new EnemyDTO("EN001", 0.25f))));
            StatisticDTO died = JsonConvert.DeserializeObject<StatisticDTO>(router.RegisterDeathInActiveMonitoringSection());
            // Compiling before any distance or decision is recorded must give averages of 0 rather
            // than fail.
            StatisticDTO nothingRecorded = JsonConvert.DeserializeObject<StatisticDTO>(router.CompileActiveSectionStatisticalData());
            router.RegisterDistanceFromEnemy(2);
            router.RegisterDistanceFromEnemy(4);
            router.RegisterDistanceFromObstacle(1.5f);
            StatisticDTO compiled = JsonConvert.DeserializeObject<StatisticDTO>(router.CompileActiveSectionStatisticalData());

            Assert.Equal("MS005", damaged.MonitoringSectionID);
            Assert.Equal(0.25f, damaged.TotalHealthLost);
            Assert.Equal(1, died.TotalDeaths);
            Assert.Equal(new[] { 0f, 0f, 0f }, new[] { nothingRecorded.AverageCriticalPositionDecisionTime, nothingRecorded.AverageDistanceFromEnemies, nothingRecorded.AverageDistanceFromObstacles });
            // The two enemy distances 2 and 4 average to 3, and the single obstacle distance stays
            // 1.5.
            Assert.Equal(3f, compiled.AverageDistanceFromEnemies);
            Assert.Equal(1.5f, compiled.AverageDistanceFromObstacles);
        }

        [Fact]
        public void TheSessionFilesHoldWhatWasPlayed()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            // A player from an earlier session is written first, and building the scene must leave
            // only the player "Player" in the file.
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "player_data.json"), "[{\"ID\":\"an earlier session's player\"}]");
            scene = TelneRelScene.Build();
            Enter(scene.Sections[2]);
            Enter(scene.Checkpoints["CK001"]);
            scene.HintDisplay.ShowFirstHint();
            Leave(scene.Sections[2]);

            Assert.Equal("Player", (string)JArray.Parse(DataFile("player_data.json")).Single()["ID"]);
            JToken section = JArray.Parse(DataFile("monitoring_section_data.json"))[2];
            // Index 2 is MS003; after leaving, the file must show it inactive, with only its first
            // of four checkpoints reached.
            Assert.False((bool)section["Activation"]["IsActive"]);
            Assert.Equal(new[] { true, false, false, false }, section["Checkpoints"].Select(checkpoint => (bool)checkpoint["WasReached"]));
            JToken statistic = JArray.Parse(DataFile("statistic_data.json"))[2];
            Assert.Equal("HI301", (string)statistic["SeenHintIDList"].Single());
            // Only hint HI301 was shown, and the time spent in the section must be above zero.
            Assert.True((double)statistic["CompletionTime"] > 0);
        }
    }
}
