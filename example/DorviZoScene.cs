/*
 * Builds the DorviZo level in code through Engine, in the order the editor's scene would hold it.
 * It makes named GameEvent instances, spawns objects under an inactive root, adds components whose
 * fields are set by name, and hooks responses to events with GameEventListener components. The
 * event locals are the shared state: the same instance goes into a raiser's field and into
 * Engine.Listen. Bootstrap managers on the "Level" object get the id tables. Engine.Load runs
 * last, injecting every component, activating the root and calling Start, and the returned scene
 * keeps references to the objects.
 */
using System.Collections.Generic;
using DorviZo.Model.Common;
using DorviZo.Model.Events;
using DorviZo.View;
using Game.Managers;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Example
{
    /// <summary>
    /// The DorviZo level as the editor holds it: player PL001, hazards, collectibles, one monitoring section
    /// with a hard and an easy path, risks, checkpoints and platforms, with their events wired.
    /// </summary>
    public class DorviZoScene
    {
        /// <summary>
        /// Filled in by Build and read by whoever holds the returned scene; Poison, PoisonPlatform,
        /// OuterWall, EnemyA, InnerWall1, InnerWall2 and EnemyB are spawned inactive and start
        /// hidden.
        /// </summary>
        public GameObject Player, HealthBarObject, Spikes, PoisonTrigger, Poison, PoisonParticles, PoisonPlatform;
        public GameObject Potion1, Potion2, Coin1, Coin2;
        public GameObject Section, Entry, Exit, OuterWall, EnemyA, PathHard, PathEasy, LockPathHard, ExitPathHard, ExitPathEasy;
        public GameObject InnerWall1, InnerWall2, EnemyTrigger, EnemyB, Trap1, Trap2;
        public GameObject Checkpoint1, Checkpoint2, TimedPlatform, Elevator, ElevatorPlatform, BottomDetector, Crate;
        public Slider HealthBar;
        public Sprite ActiveCheckpointSprite;
        public DiContainer Container;

        /// <summary>
        /// The file name handed to CreateStatisticsCSVFileComponent's csvFileName field near the
        /// end of Build.
        /// </summary>
        public const string CsvFileName = "dorvizo_statistics.csv";

        /// <summary>Lays out the scene; potionsHealValue replaces the potions' heal values set in the inspector.</summary>
        public static DorviZoScene Build(List<double> potionsHealValue = null)
        {
            DorviZoScene scene = new DorviZoScene();
            // Must come first: it empties the scene's object list and creates an inactive root, so
            // every object spawned without a parent lands under it and no OnEnable runs until Load
            // activates the root.
            Engine.NewScene("DorviZo");

            // Each Engine.Event call makes a new GameEvent, so what links a raising component to
            // its listeners is the local variable passed to both, not the name string.
            GameEvent onPlayerDamaged = Engine.Event("OnPlayerDamaged");
            GameEvent onPlayerDeath = Engine.Event("OnPlayerDeath");
            GameEvent onPlayerHealthReset = Engine.Event("OnPlayerHealthReset");
            GameEvent onCollectedCollectible = Engine.Event("OnCollectedCollectible");
            GameEvent onCollectedPotion = Engine.Event("OnCollectedPotion");
            GameEvent onEnteringMonitoringSection = Engine.Event("OnEnteringMonitoringSection");
            GameEvent onExitingMonitoringSection = Engine.Event("OnExitingMonitoringSection");
            GameEvent onExitingPath = Engine.Event("OnExitingPath");
            GameEvent onLockingPath = Engine.Event("OnLockingPath");
            GameEvent onLandingOnTimedPlatform = Engine.Event("OnLandingOnTimedPlatform");
            GameEvent onReachedCheckpoint = Engine.Event("OnReachedCheckpoint");

            // Player and its health bar
            scene.HealthBarObject = Engine.Spawn("Health Bar");
            scene.HealthBar = Engine.Add<Slider>(scene.HealthBarObject);
            // A full bar, the same value as the playerHealth of 1 given to PlayerBootstrapManager
            // below.
            scene.HealthBar.value = 1f;
            // Spawned at (5, 1), the same point as checkpoint CP001.
            scene.Player = Engine.Spawn("PL001", null, 5, 1);
            Engine.Add<Collider2D>(scene.Player);
            Engine.Add<Collider>(scene.Player);
            UpdateHealthComponent updateHealth = Engine.Add<UpdateHealthComponent>(scene.Player, ("healthBar", scene.HealthBar), ("onPlayerDeathEvent", onPlayerDeath));
            Engine.Add<ApplyDamageComponent>(scene.Player, ("hazardTags", new List<string> { "HZ001" }), ("onPlayerDamagedEvent", onPlayerDamaged));
            Engine.Add<CollectCollectibleComponent>(scene.Player, ("onCollectedCollectibleEvent", onCollectedCollectible), ("onCollectedPotionEvent", onCollectedPotion));
            Engine.Add<LandOnPlatformComponent>(scene.Player);
            StartAttemptRecordingComponent startAttempt = Engine.Add<StartAttemptRecordingComponent>(scene.Player);
            EndAttemptRecordingComponent endAttempt = Engine.Add<EndAttemptRecordingComponent>(scene.Player);
            // Damage, potion pickup and health reset all go to the one UpdateHealth method, which
            // receives the raising component and a data object as its two arguments.
            Engine.Listen(scene.Player, onPlayerDamaged, updateHealth.UpdateHealth);
            Engine.Listen(scene.Player, onCollectedPotion, updateHealth.UpdateHealth);
            Engine.Listen(scene.Player, onPlayerHealthReset, updateHealth.UpdateHealth);
            // Recording starts when the section is entered but ends on leaving either path through
            // onExitingPath, not on leaving the section.
            Engine.Listen(scene.Player, onEnteringMonitoringSection, startAttempt.StartAttemptRecording);
            Engine.Listen(scene.Player, onExitingPath, endAttempt.EndAttemptRecording);

            // Hazards: spikes, and poison whose particles damage the player
            scene.Spikes = Engine.Spawn("HZ001", null, 12, 0);
            Engine.Add<Collider2D>(scene.Spikes);
            // Poison and its platform start inactive at x 20 and 22; the particles are the
            // poison's child, so they stay inactive in the hierarchy until the poison object
            // itself is activated.
            scene.Poison = Engine.Spawn("HZ002", null, 20, 0, false);
            scene.PoisonParticles = Engine.Spawn("Poison Particles", scene.Poison);
            Engine.Add<ParticleSystem>(scene.PoisonParticles);
            // ApplyPoisonDamage sits on the particle object, the object Engine.ParticlesEnter
            // sends OnParticleTrigger to.
            Engine.Add<ApplyPoisonDamage>(scene.PoisonParticles);
            scene.PoisonPlatform = Engine.Spawn("Poison Platform", null, 22, 0, false);
            scene.PoisonTrigger = Engine.Spawn("Poison Trigger", null, 18, 0);
            Engine.Add<Collider2D>(scene.PoisonTrigger);
            // The trigger at x 18 gets the two objects spawned inactive above as its serialized
            // fields.
            Engine.Add<ActivatePoisonComponent>(scene.PoisonTrigger, ("poisonGameObject", scene.Poison), ("platformGameObject", scene.PoisonPlatform));

            // Collectibles
            GameObject potions = Engine.Spawn("Potion");
            // Potions and coins are built alike by Collectible and share the one
            // onCollectedCollectible instance; the separate potion event is held only by the
            // player's CollectCollectibleComponent.
            scene.Potion1 = Collectible("PO001", potions, onCollectedCollectible);
            scene.Potion2 = Collectible("PO002", potions, onCollectedCollectible);
            GameObject coins = Engine.Spawn("Coins");
            scene.Coin1 = Collectible("CO001", coins, onCollectedCollectible);
            scene.Coin2 = Collectible("CO002", coins, onCollectedCollectible);

            // Monitoring section MS001: entry, outer wall and enemies, two paths, risks, exit
            scene.Section = Engine.Spawn("MS001", null, 30, 0);
            // Children take local positions, so with the section at x 30 the entry and exit
            // triggers sit at world x 30, the outer wall at 29 and Enemy A at 35.
            scene.Entry = Trigger("Entry", scene.Section);
            Engine.Add<EnterMonitoringSectionComponent>(scene.Entry, ("onEnteringMonitoringSectionEvent", onEnteringMonitoringSection));
            scene.OuterWall = Engine.Spawn("Outer Wall", scene.Section, -1, 0, false);
            scene.EnemyA = Engine.Spawn("Enemy A", scene.Section, 5, 0, false);
            // The two enemies are the only objects built here whose tag is set; every other one
            // keeps "Untagged".
            scene.EnemyA.tag = "EN001";
            GameObject outerWallManager = Engine.Spawn("Outer Wall Manager", scene.Section);
            ActivateInvisibleOuterWallComponent outerWall = Engine.Add<ActivateInvisibleOuterWallComponent>(outerWallManager, ("invisibleOuterWallGameObject", scene.OuterWall), ("enemiesGameObject", new List<GameObject> { scene.EnemyA }));
            // The same entry event also starts attempt recording on the player, so one entry
            // reaches both responses.
            Engine.Listen(outerWallManager, onEnteringMonitoringSection, outerWall.ActivateInvisibleOuterWall);
            scene.Exit = Trigger("Exit", scene.Section);
            Engine.Add<ExitMonitoringSectionComponent>(scene.Exit, ("onExitingMonitoringSectionEvent", onExitingMonitoringSection));

            // PA001 takes the TYPE_A category in the bootstrap tables below; its inner walls sit
            // at world x 31 and 39 and Enemy B at 36.
            scene.PathHard = Engine.Spawn("PA001", scene.Section);
            scene.InnerWall1 = Engine.Spawn("Inner Wall 1", scene.PathHard, 1, 0, false);
            scene.InnerWall2 = Engine.Spawn("Inner Wall 2", scene.PathHard, 9, 0, false);
            ActivateInvisibleInnerWallComponent innerWall = Engine.Add<ActivateInvisibleInnerWallComponent>(scene.PathHard, ("invisibleInnerWallGameObject1", scene.InnerWall1), ("invisibleInnerWallGameObject2", scene.InnerWall2));
            // The inner walls respond to onLockingPath, the event held by the LockPathComponent on
            // the "Lock Path" trigger.
            Engine.Listen(scene.PathHard, onLockingPath, innerWall.ActivateInvisibleInnerWall);
            scene.LockPathHard = Trigger("Lock Path", scene.PathHard);
            Engine.Add<LockPathComponent>(scene.LockPathHard, ("onLockingPathEvent", onLockingPath));
            scene.EnemyB = Engine.Spawn("Enemy B", scene.PathHard, 6, 0, false);
            scene.EnemyB.tag = "EN002";
            scene.EnemyTrigger = Trigger("Enemy Trigger", scene.PathHard);
            // Enemy B starts inactive and is handed to the enemy trigger's component as a
            // one-element list.
            Engine.Add<ActivateEnemyComponent>(scene.EnemyTrigger, ("enemiesGameObject", new List<GameObject> { scene.EnemyB }));
            scene.ExitPathHard = Trigger("Path Exit", scene.PathHard);
            // Both path exits, each named "Path Exit", hold the same onExitingPath, which ends
            // attempt recording and writes the statistics file; GameObject.Find by that name gives
            // whichever active one comes first in the scene list.
            Engine.Add<ExitPathComponent>(scene.ExitPathHard, ("onExitingPathEvent", onExitingPath));

            // PA002 has no walls, lock or enemy, only its exit trigger.
            scene.PathEasy = Engine.Spawn("PA002", scene.Section);
            scene.ExitPathEasy = Trigger("Path Exit", scene.PathEasy);
            Engine.Add<ExitPathComponent>(scene.ExitPathEasy, ("onExitingPathEvent", onExitingPath));

            GameObject risks = Engine.Spawn("Risks", scene.Section);
            // The two traps are listed again for ActivateRiskSectionManagerComponent on the level
            // object.
            scene.Trap1 = Trigger("Trap 1", risks);
            Engine.Add<RiskDetectionComponent>(scene.Trap1);
            scene.Trap2 = Trigger("Trap 2", risks);
            Engine.Add<RiskDetectionComponent>(scene.Trap2);

            // Checkpoints
            scene.ActiveCheckpointSprite = new Sprite { name = "Active Checkpoint (blank placeholder)" };
            // Both checkpoints share one active sprite instance; CP001 is at (5, 1), the player's
            // spawn point, and CP002 at (45, 2).
            scene.Checkpoint1 = Checkpoint("CP001", 5, 1, scene.ActiveCheckpointSprite, onReachedCheckpoint);
            scene.Checkpoint2 = Checkpoint("CP002", 45, 2, scene.ActiveCheckpointSprite, onReachedCheckpoint);

            // Platforms: a timed one whose countdown animation ends it, and an elevator
            scene.TimedPlatform = Trigger("TP001", null);
            // Engine.EndState gives OnStateExit to the behaviours added here, which is how the end
            // of the countdown animation reaches the platform.
            Engine.Add<Animator>(scene.TimedPlatform).AddStateMachineBehaviour<EndTimedPlatformAnimationEvent>();
            Engine.Add<LandOnTimedPlatformComponent>(scene.TimedPlatform, ("onLandingOnTimedPlatformEvent", onLandingOnTimedPlatform));
            StartPlatformCountDownComponent countDown = Engine.Add<StartPlatformCountDownComponent>(scene.TimedPlatform);
            Engine.Add<StateMachineBehaviourAutoInjecter>(scene.TimedPlatform);
            // The platform both holds onLandingOnTimedPlatform and listens to it, calling its own
            // StartPlatformAnimation.
            Engine.Listen(scene.TimedPlatform, onLandingOnTimedPlatform, countDown.StartPlatformAnimation);
            scene.Elevator = Engine.Spawn("X-Axis Elevator", null, 50, 0);
            // MovingPlatform gets the x axis, speed 5 and runLength 0.5; the elevator starts at x
            // 50, and its platform and bottom detector sit at that same point.
            Engine.Add<MovingPlatform>(scene.Elevator, ("axis", new Vector3(1, 0, 0)), ("speed", 5f), ("runLength", 0.5f));
            scene.ElevatorPlatform = Trigger("Platform", scene.Elevator);
            scene.BottomDetector = Trigger("Bottom Detector", scene.Elevator);
            scene.Crate = Trigger("Crate", null);

            // Level managers
            GameObject level = Engine.Spawn("Level");
            // This DependencyManager is the installer that Load receives at the end of Build.
            Engine.Add<DependencyManager>(level);
            // Respawn holds the player and onPlayerHealthReset, the event the player's
            // UpdateHealth listens to.
            RespawnPlayerComponent respawn = Engine.Add<RespawnPlayerComponent>(level, ("respawnDelay", 1f), ("playerGameObject", scene.Player), ("onPlayerHealthResetEvent", onPlayerHealthReset));
            CreateStatisticsCSVFileComponent csv = Engine.Add<CreateStatisticsCSVFileComponent>(level, ("csvFileName", CsvFileName));
            // One listener on death holds two responses, added in the order respawn then CSV; path
            // exits also write the CSV.
            Engine.Listen(level, onPlayerDeath, respawn.RespawnPlayer, csv.CreateStatisticsCSVFile);
            Engine.Listen(level, onExitingPath, csv.CreateStatisticsCSVFile);
            Engine.Add<ActivateRiskSectionManagerComponent>(level, ("trapTriggerGameObject", new List<GameObject> { scene.Trap1, scene.Trap2 }));
            Engine.Add<PlayerBootstrapManager>(level, ("playerID", "PL001"), ("playerHealth", 1d));
            // Ids and values pair by index: with no list given, PO001 heals 0.3 and PO002 0.5; a
            // caller's list replaces both values in that order.
            Engine.Add<PotionBootstrapManager>(level, ("potionsID", new List<string> { "PO001", "PO002" }), ("potionsHealValue", potionsHealValue ?? new List<double> { 0.3, 0.5 }));
            // Paired the same way: HZ001 gets 0.25 and HZ002 gets 0.1.
            Engine.Add<HazardBootstrapManager>(level, ("hazardsID", new List<string> { "HZ001", "HZ002" }), ("hazardsDamageOutput", new List<double> { 0.25, 0.1 }));
            Engine.Add<PlatformBootstrapManager>(level, ("timedPlatformsID", new List<string> { "TP001" }));
            // The four lists pair by index: PA001 is TYPE_A and PA002 TYPE_B, both in MS001.
            Engine.Add<MonitoringSectionBootstrapManager>(level, ("monitoringSectionsID", new List<string> { "MS001" }),
                ("pathsID", new List<string> { "PA001", "PA002" }),
                ("pathsCategory", new List<string> { Category.TYPE_A, Category.TYPE_B }),
                ("pathsMonitoringSectionID", new List<string> { "MS001", "MS001" }));
            Engine.Add<CheckpointBootstrapManager>(level, ("checkpoints", new List<GameObject> { scene.Checkpoint1, scene.Checkpoint2 }));

            // Has to be last: Load injects every MonoBehaviour, inactive ones included, then
            // activates the root, which sends OnEnable down the active objects, and sends Start
            // only to objects active in the hierarchy, so the ones spawned inactive get no Start
            // here.
            scene.Container = Engine.Load(level.GetComponent<DependencyManager>());
            return scene;
        }

        /// <summary>
        /// Every trigger gets a Collider2D, since Engine.Trigger passes the other body's Collider2D
        /// to the callback; it sits at its parent's local origin.
        /// </summary>
        private static GameObject Trigger(string name, GameObject parent)
        {
            GameObject trigger = Engine.Spawn(name, parent);
            Engine.Add<Collider2D>(trigger);
            return trigger;
        }

        /// <summary>
        /// Each collectible gets its own deactivate component pointing at itself, listening to the
        /// shared collected event.
        /// </summary>
        private static GameObject Collectible(string name, GameObject parent, GameEvent onCollectedCollectible)
        {
            GameObject collectible = Trigger(name, parent);
            DeactivateCollectibleComponent deactivate = Engine.Add<DeactivateCollectibleComponent>(collectible, ("collectible", collectible));
            Engine.Listen(collectible, onCollectedCollectible, deactivate.DeactivateCollectible);
            return collectible;
        }

        /// <summary>
        /// Checkpoints sit at the root with an inactive-checkpoint sprite;
        /// UpdateCheckpointSpriteComponent holds the shared active sprite and responds to the
        /// shared reached event.
        /// </summary>
        private static GameObject Checkpoint(string name, float x, float y, Sprite activeSprite, GameEvent onReachedCheckpoint)
        {
            GameObject checkpoint = Engine.Spawn(name, null, x, y);
            Engine.Add<Collider2D>(checkpoint);
            Engine.Add<SpriteRenderer>(checkpoint).sprite = new Sprite { name = "Inactive Checkpoint (blank placeholder)" };
            Engine.Add<ReachedCheckpointComponent>(checkpoint, ("onReachedCheckpointEvent", onReachedCheckpoint));
            UpdateCheckpointSpriteComponent sprite = Engine.Add<UpdateCheckpointSpriteComponent>(checkpoint, ("activedCheckpointSprite", activeSprite));
            Engine.Listen(checkpoint, onReachedCheckpoint, sprite.UpdateCheckpointSprite);
            return checkpoint;
        }
    }
}
