/*
 * Plays a built DorviZo scene through xUnit facts. Each test fires trigger, collision, particle,
 * animation and frame events at scene objects through Engine. It then checks the outcome through
 * controllers and repositories resolved from the scene's container, the player DTO, UI widgets and
 * objects' active flags. xUnit creates a new class instance per fact, so each test gets its own
 * scene. The static LevelController.CoinCounter is read first and compared as a difference.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DorviZo.Controller;
using DorviZo.Model.CheckpointModel.Repository;
using DorviZo.Model.Common;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PlayerModel.DTO;
using DorviZo.View;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>One test for each job of the DorviZo level, played through the installer, the bootstrap components and the components' handlers.</summary>
    public class DorviZoJobTests : SceneTest
    {
        /// <summary>
        /// A field initializer, so every fact starts from a freshly built scene.
        /// </summary>
        private readonly DorviZoScene scene = DorviZoScene.Build();

        /// <summary>
        /// Evaluated on every access and blocking on the task with Result, so each assert sees the
        /// player as it is at that moment.
        /// </summary>
        private PlayerDTO Player => scene.Container.Resolve<IPlayerController>().GetPlayer().Result;

        /// <summary>
        /// The latest attempt of the latest statistics entry; Last throws if either sequence is
        /// empty, so a section must have been entered first.
        /// </summary>
        private AttemptDTO LastAttempt => Player.Statistics.Last().Attempts.Last();

        /// <summary>
        /// The null-conditional gives null when the controller returns no DTO; tests treat null as
        /// no active section.
        /// </summary>
        private string ActiveSection => scene.Container.Resolve<IMonitoringSectionController>().GetActiveMonitoringSection().Result?.ID;

        /// <summary>
        /// Raises OnTriggerEnter2D between the player and the given object through Engine.
        /// </summary>
        private void Enter(GameObject other) => Engine.Trigger("OnTriggerEnter2D", scene.Player, other);

        /// <summary>
        /// Raises OnTriggerExit2D between the player and the given object.
        /// </summary>
        private void Leave(GameObject other) => Engine.Trigger("OnTriggerExit2D", scene.Player, other);

        /// <summary>
        /// Each OnTriggerStay2D with the spikes is one touch. The asserts below expect 0.25 health
        /// per touch, so four touches from full health kill.
        /// </summary>
        private void TouchSpikes(int times)
        {
            for (int touch = 0; touch < times; touch++)
            {
                Engine.Trigger("OnTriggerStay2D", scene.Player, scene.Spikes);
            }
        }

        [Fact]
        public async Task SetUpRefusesPotionIdsAndHealValuesThatDifferInCount()
        {
            // Checks values the installer set for the second potion and hazard.
            Assert.Equal(0.5, (await scene.Container.Resolve<IPotionController>().GetPotionByID(new GameObjectDTO("PO002"))).Heal);
            Assert.Equal(0.1, (await scene.Container.Resolve<IHazardController>().GetHazardByID(new GameObjectDTO("HZ002"))).DamageOutput);

            // A heal list of one value does not match the potion IDs in count. The build is
            // expected to go on without throwing, but to register no potions.
            DorviZoScene refused = DorviZoScene.Build(new List<double> { 0.3 });

            // The expected text has the "Type: Message" form that Debug.LogException writes.
            Assert.Contains("ArgumentException: Please verify that every property has been set for each potion instance.", Log);
            Assert.Null(await refused.Container.Resolve<IPotionController>().GetPotionByID(new GameObjectDTO("PO001")));
        }

        [Fact]
        public void HazardLowersHealthTheSliderAndTheAttemptAndKillsAtZero()
        {
            // Checkpoint first, then the entry, so an attempt exists for LastAttempt.
            Enter(scene.Checkpoint1);
            Enter(scene.Entry);
            TouchSpikes(1);

            // One touch from full health: 1 - 0.25 = 0.75, shown by the slider as a float and
            // added to the attempt's health lost.
            Assert.Equal(0.75, Player.Health);
            Assert.Equal(0.75f, scene.HealthBar.value);
            Assert.Equal(0.25, LastAttempt.TotalHealthLost);

            // Three more touches make four, 1.0 in all, expected to count as one death; Single
            // also requires exactly one statistics entry.
            TouchSpikes(3);

            Assert.Equal(1, Player.Statistics.Single().TotalDeaths);
        }

        [Fact]
        public void PoisonParticlesDamageThePlayerOnlyInsideItsCollider()
        {
            Enter(scene.PoisonTrigger);
            Assert.True(scene.Poison.activeSelf);
            Assert.True(scene.PoisonPlatform.activeSelf);

            // Particles landing far away leave health at 1. Only a hit at the player's position
            // plus 0.4 on x and y takes 0.1, compared to six decimals.
            Engine.ParticlesEnter(scene.PoisonParticles, new Vector3(100, 100, 0));
            Assert.Equal(1, Player.Health);

            Engine.ParticlesEnter(scene.PoisonParticles, scene.Player.transform.position + new Vector3(0.4f, 0.4f, 0));
            Assert.Equal(0.9, Player.Health, 6);
        }

        [Fact]
        public async Task CollectiblesAreRecordedAtTheCheckpointAndHidden()
        {
            // Read first because the counter is static and may have been changed elsewhere.
            int coins = LevelController.CoinCounter;
            Enter(scene.Checkpoint1);
            Enter(scene.Entry);
            TouchSpikes(1);

            // After the hit to 0.75, the first potion is expected to bring health back to 1. The
            // coin adds one to the attempt and to the counter.
            Enter(scene.Potion1);
            Enter(scene.Coin1);

            Assert.Equal(1, Player.Health);
            Assert.Equal(1f, scene.HealthBar.value);
            Assert.Equal(1, LastAttempt.CoinsCollected);
            Assert.Equal(coins + 1, LevelController.CoinCounter);
            // The active checkpoint records each pickup by ID, and the picked objects are hidden.
            var checkpoint = await scene.Container.Resolve<ICheckpointController>().GetActiveCheckpoint();
            Assert.Equal("PO001", checkpoint.CollectedPotions.Single().ID);
            Assert.Equal("CO001", checkpoint.CollectedCoins.Single().ID);
            Assert.False(scene.Potion1.activeSelf);
            Assert.False(scene.Coin1.activeSelf);
        }

        [Fact]
        public void MovingPlatformTurnsRoundAtTheEndsOfItsRunAndAtItsBottomDetectorAndCarriesThePlayer()
        {
            float start = scene.Elevator.transform.position.x;
            // One frame moves the elevator +0.1 on x.
            Engine.Frame();
            Assert.Equal(start + 0.1f, scene.Elevator.transform.position.x, 4);

            // The bottom detector turns the elevator. The collision makes the player a child of
            // the platform, as the later null-parent check shows, so both move -0.1 on the next
            // frame.
            Enter(scene.BottomDetector);
            Engine.Collide("OnCollisionEnter2D", scene.Player, scene.ElevatorPlatform);
            float player = scene.Player.transform.position.x;
            Engine.Frame();

            Assert.Equal(start, scene.Elevator.transform.position.x, 4);
            Assert.Equal(player - 0.1f, scene.Player.transform.position.x, 4);

            // After the exit the player stays put. The elevator, back at start, turns at that end
            // of its run and moves +0.1.
            Engine.Collide("OnCollisionExit2D", scene.Player, scene.ElevatorPlatform);
            Engine.Frame();

            Assert.Null(scene.Player.transform.parent);
            Assert.Equal(player - 0.1f, scene.Player.transform.position.x, 4);
            Assert.Equal(start + 0.1f, scene.Elevator.transform.position.x, 4);

            // Five unbroken +0.1 steps would reach start + 0.6; the expected start + 0.4 means the
            // platform turned at an end of its run during these frames.
            for (int frame = 0; frame < 5; frame++)
            {
                Engine.Frame();
            }
            Assert.Equal(start + 0.4f, scene.Elevator.transform.position.x, 4);
        }

        [Fact]
        public void TimedPlatformCountsDownUnderThePlayerOnlyAndGoesWhenItsAnimationEnds()
        {
            Animator animator = scene.TimedPlatform.GetComponent<Animator>();

            // A crate on the platform leaves isOnTop false; only the player sets it.
            Engine.Collide("OnCollisionEnter2D", scene.Crate, scene.TimedPlatform);
            Assert.False(animator.GetBool("isOnTop"));

            Engine.Collide("OnCollisionEnter2D", scene.Player, scene.TimedPlatform);
            Assert.True(animator.GetBool("isOnTop"));

            // Ending the animator state is expected to hide the platform and list it as
            // deactivated, so a respawn can restore it.
            Engine.EndState(animator);
            Assert.False(scene.TimedPlatform.activeSelf);
            Assert.Contains(scene.TimedPlatform, scene.Container.Resolve<GameObjectStateManagerComponent>().DeactivatedPlatforms);
        }

        [Fact]
        public void SectionStartsAndEndsAnAttemptAndRaisesItsWallsAndEnemies()
        {
            // Entering the entry activates MS001, starts attempt AT000, raises the outer wall and
            // first enemy, and hides the entry.
            Enter(scene.Entry);
            Assert.Equal("MS001", ActiveSection);
            Assert.Equal("AT000", LastAttempt.ID);
            Assert.True(scene.OuterWall.activeSelf && scene.EnemyA.activeSelf);
            Assert.False(scene.Entry.activeSelf);

            // The hard path lock and the enemy trigger raise both inner walls and the second
            // enemy.
            Enter(scene.LockPathHard);
            Enter(scene.EnemyTrigger);
            Assert.True(scene.InnerWall1.activeSelf && scene.InnerWall2.activeSelf && scene.EnemyB.activeSelf);

            // Leaving the hard exit ends the attempt as Hard Path. A start year above 1 shows
            // StartTime was set, not left at DateTime's default.
            Leave(scene.ExitPathHard);
            Assert.Equal("Hard Path", LastAttempt.TypePathChoice);
            Assert.True(LastAttempt.EndTime >= LastAttempt.StartTime && LastAttempt.StartTime.Year > 1);

            // Leaving the section exit leaves no section active and hides the section object.
            Leave(scene.Exit);
            Assert.Null(ActiveSection);
            Assert.False(scene.Section.activeSelf);
        }

        [Fact]
        public void RiskTriggersAreArmedAtRandomAndAnArmedOneMarksTheAttempt()
        {
            ActivateRiskSectionManagerComponent risks = scene.Container.Resolve<ActivateRiskSectionManagerComponent>();
            HashSet<bool> states = new HashSet<bool>();
            // Draws at most 40 times. It stops once both armed and unarmed states have been seen
            // and trap 1 is currently armed, so the entry below meets an armed trap.
            for (int draw = 0; draw < 40 && (states.Count < 2 || !scene.Trap1.activeSelf); draw++)
            {
                risks.ActivateRiskSectionRandomly();
                states.Add(scene.Trap1.activeSelf);
            }
            Assert.Equal(2, states.Count);

            Enter(scene.Entry);
            // TookRisk is 0 on entry and 1 once the player enters the armed trap.
            Assert.Equal(0, LastAttempt.TookRisk);
            Enter(scene.Trap1);
            Assert.Equal(1, LastAttempt.TookRisk);
        }

        [Fact]
        public async Task ReachingACheckpointActivatesItAndDeactivatesThePreviousOne()
        {
            // Reaching a second checkpoint makes it active, sets the first one's status to false
            // and gives the second the active sprite.
            Enter(scene.Checkpoint1);
            Enter(scene.Checkpoint2);

            Assert.Equal("CP002", (await scene.Container.Resolve<ICheckpointController>().GetActiveCheckpoint()).ID);
            Assert.False(scene.Container.Resolve<ICheckpointRepository>().GetByID(new ID("CP001")).Status.Value);
            Assert.Same(scene.ActiveCheckpointSprite, scene.Checkpoint2.GetComponent<SpriteRenderer>().sprite);
        }

        [Fact]
        public async Task DeathRespawnsThePlayerAtTheActiveCheckpointWithTheLevelReset()
        {
            int coins = LevelController.CoinCounter;
            // Builds up changes for the death to undo: pickups, raised walls and enemies, a
            // vanished timed platform, and the player moved to (60, 0, 3).
            Enter(scene.Checkpoint1);
            Enter(scene.Entry);
            Enter(scene.Potion1);
            Enter(scene.Coin1);
            Enter(scene.LockPathHard);
            Enter(scene.EnemyTrigger);
            Engine.Collide("OnCollisionEnter2D", scene.Player, scene.TimedPlatform);
            Engine.EndState(scene.TimedPlatform.GetComponent<Animator>());
            scene.Player.transform.position = new Vector3(60, 0, 3);

            // Four touches kill, and the player is expected back at (5, 1, 3) with full health on
            // both the DTO and the slider.
            TouchSpikes(4);

            Assert.Equal(new Vector3(5, 1, 3), scene.Player.transform.position);
            Assert.Equal(1, Player.Health);
            Assert.Equal(1f, scene.HealthBar.value);
            Assert.Equal(1, Player.Statistics.Single().TotalDeaths);
            // Everything done since the checkpoint is reset: pickups and entry shown, coin counter
            // back to its earlier value, walls and enemies hidden, collected coins cleared, no
            // section active.
            Assert.True(scene.Potion1.activeSelf && scene.Coin1.activeSelf && scene.Entry.activeSelf && scene.TimedPlatform.activeSelf);
            Assert.Equal(coins, LevelController.CoinCounter);
            Assert.False(scene.OuterWall.activeSelf || scene.InnerWall1.activeSelf || scene.InnerWall2.activeSelf || scene.EnemyA.activeSelf || scene.EnemyB.activeSelf);
            Assert.Empty((await scene.Container.Resolve<ICheckpointController>().GetActiveCheckpoint()).CollectedCoins);
            Assert.Null(ActiveSection);
            // All three tracking lists of the state manager are expected empty after the reset.
            GameObjectStateManagerComponent state = scene.Container.Resolve<GameObjectStateManagerComponent>();
            Assert.Empty(state.DeactivedTriggers);
            Assert.Empty(state.DeactivatedPlatforms);
            Assert.Empty(state.ActivedGameObjects);
        }

        [Fact]
        public void StatisticsCsvHasOneRowAnAttempt()
        {
            // Two attempts with a death between them: the hard path first, then the easy path.
            Enter(scene.Checkpoint1);
            Enter(scene.Entry);
            Leave(scene.ExitPathHard);
            TouchSpikes(4);
            Enter(scene.Entry);
            Leave(scene.ExitPathEasy);

            string csvPath = Path.Combine(Application.persistentDataPath, DorviZoScene.CsvFileName);
            string[] rows = File.ReadAllLines(csvPath);

            // A header plus one semicolon-separated row per attempt, in attempt order.
            Assert.Equal(3, rows.Length);
            Assert.StartsWith("MonitoringSectionID;AttemptID;", rows[0]);
            Assert.Matches("^MS001;AT000;.*;1;Hard Path;0;0;1$", rows[1]);
            Assert.Matches("^MS001;AT001;.*;0;Easy Path;0;0;1$", rows[2]);

            // A directory with the CSV's name makes the next write fail. That failure is expected
            // in the error log rather than thrown out of the trigger.
            File.Delete(csvPath);
            Directory.CreateDirectory(csvPath);
            Enter(scene.Entry);
            Leave(scene.ExitPathEasy);
            Assert.StartsWith("Error creating CSV file: ", ErrorLog);
        }
    }
}
