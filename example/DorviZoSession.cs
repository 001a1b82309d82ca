/*
 * Drives one DorviZo play session through Engine and prints the state after each step. Each step
 * sends physics, frame or animation callbacks to scene objects. The helpers then read the result
 * back through controllers resolved from the scene's container and through the objects' active
 * flags. Steps build on one another: the spikes, potion, coin and trap steps feed the attempts
 * printed later, and the respawn step checks which of those changes the last checkpoint gives
 * back. The session ends by dumping the statistics CSV.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorviZo.Controller;
using DorviZo.Model.CheckpointModel.DTO;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.MonitoringSectionModel.DTO;
using DorviZo.Model.PlayerModel.DTO;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Plays a short DorviZo session by sending the engine's callbacks, and prints what each step changed.
    /// </summary>
    public static class DorviZoSession
    {
        public static void Play()
        {
            Step("Set-up with a potion list whose ids and heal values differ in count");
            // The scene from this build is not kept; it only shows how set-up behaves when the
            // serialized potion lists disagree in length, and the Build below gives the scene the
            // rest of the session uses.
            DorviZoScene.Build(new List<double> { 0.3 });

            // Seeding Unity's generator before Build makes any random choice made during set-up,
            // such as which risk triggers start armed, the same on every run.
            UnityEngine.Random.InitState(7);
            DorviZoScene scene = DorviZoScene.Build();
            Step("Set-up");
            PrintPlayer(scene);
            // Result blocks until each controller task finishes, so the printed heal values are
            // the ones the bootstrap stored.
            Print($"potions: {string.Join(", ", new[] { "PO001", "PO002" }.Select(id => id + " heals " + scene.Container.Resolve<IPotionController>().GetPotionByID(new GameObjectDTO(id)).Result.Heal))}");
            Print($"hazards: {string.Join(", ", new[] { "HZ001", "HZ002" }.Select(id => id + " damages " + scene.Container.Resolve<IHazardController>().GetHazardByID(new GameObjectDTO(id)).Result.DamageOutput))}");
            foreach (MonitoringSectionDTO section in scene.Container.Resolve<IMonitoringSectionController>().GetAll().Result)
            {
                Print($"section {section.ID}: paths {string.Join(", ", section.Paths.Select(path => path.ID + " (" + path.Category + ")"))}");
            }

            Step("Risk triggers armed at random at start");
            Print($"Trap 1 armed: {scene.Trap1.activeSelf}; Trap 2 armed: {scene.Trap2.activeSelf}");

            Step("The player reaches checkpoint CP001");
            // Engine.Trigger sends the callback to both objects only when both are active in the
            // hierarchy, so touching an object that an earlier step deactivated changes nothing.
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Checkpoint1);
            PrintCheckpoints(scene);

            Step("The player enters monitoring section MS001");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Entry);
            Print($"active section: {ActiveSection(scene)}; entry trigger active: {scene.Entry.activeSelf}");
            Print($"outer wall active: {scene.OuterWall.activeSelf}; Enemy A active: {scene.EnemyA.activeSelf}");
            PrintAttempts(scene);

            Step("The player touches the spikes HZ001");
            // OnTriggerStay2D is sent once per call, so each call counts as a single touch of the
            // spikes.
            Engine.Trigger("OnTriggerStay2D", scene.Player, scene.Spikes);
            PrintPlayer(scene);
            PrintAttempts(scene);

            Step("The player collects potion PO001 (heals 0.3)");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Potion1);
            PrintPlayer(scene);
            Print($"PO001 visible: {scene.Potion1.activeSelf}");
            PrintCheckpoints(scene);

            Step("The player collects coin CO001");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Coin1);
            Print($"CO001 visible: {scene.Coin1.activeSelf}; level coin count: {LevelController.CoinCounter}");
            PrintCheckpoints(scene);
            PrintAttempts(scene);

            // The poison trigger is sent first so that the poison objects printed next show
            // whether it switched them on before any particle arrives.
            Step("The player steps on the poison trigger; poison particles enter, one inside the player's collider, one far off");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.PoisonTrigger);
            Print($"poison active: {scene.Poison.activeSelf}; poison platform active: {scene.PoisonPlatform.activeSelf}");
            // Two particles are handed to the particle system's trigger list: one at the player's
            // current position and one at (100, 100, 0), well away from the player.
            Engine.ParticlesEnter(scene.PoisonParticles, scene.Player.transform.position, new Vector3(100, 100, 0));
            PrintPlayer(scene);

            Step("The player takes the hard path PA001: lock-path trigger, then the enemy trigger");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.LockPathHard);
            Print($"inner walls active: {scene.InnerWall1.activeSelf}, {scene.InnerWall2.activeSelf}");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.EnemyTrigger);
            Print($"Enemy B active: {scene.EnemyB.activeSelf}");

            Step("The player touches the armed risk triggers");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Trap1);
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Trap2);
            PrintAttempts(scene);

            // Each frame sends Update to every active object, so the elevator's MovingPlatform
            // advances by speed times direction times Time.deltaTime per frame.
            Step("The elevator moves for three frames, its Bottom Detector touches the player, then three more frames");
            Print($"elevator x: {scene.Elevator.transform.position.x:F2}");
            Frames(3);
            Print($"elevator x: {scene.Elevator.transform.position.x:F2}");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.BottomDetector);
            Frames(3);
            Print($"elevator x after turning round: {scene.Elevator.transform.position.x:F2}");

            // MovingPlatform reverses its direction when the next step would take its travelled
            // distance below zero or past its run length, so the printed x values rise and fall
            // within that run.
            Step("The elevator runs on by itself for seven frames: it turns round at either end of its 0.5 run");
            List<string> positions = new List<string>();
            for (int frame = 0; frame < 7; frame++)
            {
                Engine.Frame();
                positions.Add($"{scene.Elevator.transform.position.x:F2}");
            }
            Print("elevator x: " + string.Join(", ", positions));

            Step("The player lands on the elevator, rides it for two frames, then leaves it");
            // The player is placed one unit above the platform before the collision, so the x
            // values printed next show whether it follows the platform while riding.
            scene.Player.transform.position = scene.ElevatorPlatform.transform.position + new Vector3(0, 1, 0);
            Engine.Collide("OnCollisionEnter2D", scene.Player, scene.ElevatorPlatform);
            Print($"player x: {scene.Player.transform.position.x:F2}, riding: {scene.Player.transform.parent?.name}");
            Frames(2);
            Print($"player x: {scene.Player.transform.position.x:F2}");
            Engine.Collide("OnCollisionExit2D", scene.Player, scene.ElevatorPlatform);
            Frames(2);
            // The null-coalescing fallback prints "nothing" when the player's transform has no
            // parent after leaving the platform.
            Print($"player x after leaving: {scene.Player.transform.position.x:F2}, riding: {scene.Player.transform.parent?.name ?? "nothing"}");

            Step("A crate lands on timed platform TP001, then the player; the countdown animation ends");
            Animator animator = scene.TimedPlatform.GetComponent<Animator>();
            // The crate lands first so the printed flag shows whether a body other than the player
            // starts the countdown.
            Engine.Collide("OnCollisionEnter2D", scene.Crate, scene.TimedPlatform);
            Print($"after the crate: countdown started: {animator.GetBool("isOnTop")}");
            Engine.Collide("OnCollisionEnter2D", scene.Player, scene.TimedPlatform);
            Print($"after the player: countdown started: {animator.GetBool("isOnTop")}");
            // EndState calls OnStateExit on every StateMachineBehaviour of the animator, which is
            // how the end of the countdown reaches the platform.
            Engine.EndState(animator);
            Print($"TP001 active: {scene.TimedPlatform.activeSelf}");

            Step("The player stays on the spikes for four more touches: its health reaches zero, it dies and respawns at CP001");
            // The player is moved to (12, 0, 0) first, so the position printed after the four
            // touches shows where the respawn put it.
            scene.Player.transform.position = new Vector3(12, 0, 0);
            for (int touch = 0; touch < 4; touch++)
            {
                Engine.Trigger("OnTriggerStay2D", scene.Player, scene.Spikes);
            }
            PrintPlayer(scene);
            Print($"player position: {scene.Player.transform.position}");
            // These lines list every object changed earlier in the session, so a single read shows
            // which changes the respawn undid and which it kept.
            Print($"PO001 visible: {scene.Potion1.activeSelf}; CO001 visible: {scene.Coin1.activeSelf}; level coin count: {LevelController.CoinCounter}");
            Print($"outer wall: {scene.OuterWall.activeSelf}; inner walls: {scene.InnerWall1.activeSelf}, {scene.InnerWall2.activeSelf}; Enemy A: {scene.EnemyA.activeSelf}; Enemy B: {scene.EnemyB.activeSelf}");
            Print($"entry trigger active: {scene.Entry.activeSelf}; TP001 active: {scene.TimedPlatform.activeSelf}; poison active: {scene.Poison.activeSelf}");
            Print($"active section: {ActiveSection(scene)}; Trap 1 armed: {scene.Trap1.activeSelf}; Trap 2 armed: {scene.Trap2.activeSelf}");
            PrintCheckpoints(scene);

            // The entry is triggered again because the previous entry was cleared by the respawn;
            // the easy-path exit then closes this attempt.
            Step("The player enters MS001 again and leaves it by the easy path PA002");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Entry);
            Engine.Trigger("OnTriggerExit2D", scene.Player, scene.ExitPathEasy);
            PrintAttempts(scene);

            Step("The player leaves the section");
            Engine.Trigger("OnTriggerExit2D", scene.Player, scene.Exit);
            Print($"active section: {ActiveSection(scene)}; MS001 active: {scene.Section.activeSelf}");

            Step("The player reaches checkpoint CP002");
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Checkpoint2);
            PrintCheckpoints(scene);

            // The CSV lives under Application.persistentDataPath; File.ReadAllText throws if
            // nothing was written there.
            string csv = Path.Combine(Application.persistentDataPath, DorviZoScene.CsvFileName);
            Step($"Statistics CSV: {csv}");
            Console.WriteLine(File.ReadAllText(csv));
        }

        /// <summary>
        /// A count of zero or less runs no frame.
        /// </summary>
        private static void Frames(int count)
        {
            for (int frame = 0; frame < count; frame++)
            {
                Engine.Frame();
            }
        }

        /// <summary>
        /// The null-conditional turns a missing active section into "none" instead of throwing.
        /// </summary>
        private static string ActiveSection(DorviZoScene scene)
        {
            return scene.Container.Resolve<IMonitoringSectionController>().GetActiveMonitoringSection().Result?.ID ?? "none";
        }

        private static void PrintPlayer(DorviZoScene scene)
        {
            // Statistics are printed as section id and total deaths per entry, and health is
            // rounded to at most two decimals.
            PlayerDTO player = scene.Container.Resolve<IPlayerController>().GetPlayer().Result;
            Print($"player {player.ID}: health {player.Health:0.##}; health bar {scene.HealthBar.value:0.##}; deaths {string.Join(", ", player.Statistics.Select(statistic => statistic.MonitoringSectionID + ": " + statistic.TotalDeaths))}");
        }

        private static void PrintAttempts(DorviZoScene scene)
        {
            // Every attempt of every statistic is printed, so attempts from earlier steps appear
            // again each time this runs.
            foreach (StatisticDTO statistic in scene.Container.Resolve<IPlayerController>().GetPlayer().Result.Statistics)
            {
                foreach (AttemptDTO attempt in statistic.Attempts)
                {
                    Print($"{statistic.MonitoringSectionID} attempt {attempt.ID}: health lost {attempt.TotalHealthLost:0.##}, coins {attempt.CoinsCollected}, took risk {attempt.TookRisk}, path {attempt.TypePathChoice}, duration {attempt.Duration:0} ms");
                }
            }
        }

        private static void PrintCheckpoints(DorviZoScene scene)
        {
            // With no active checkpoint, the id prints as "none" and both collected lists print as
            // empty.
            CheckpointDTO active = scene.Container.Resolve<ICheckpointController>().GetActiveCheckpoint().Result;
            Print($"active checkpoint: {active?.ID ?? "none"}; collected there: potions [{string.Join(", ", active?.CollectedPotions.Select(potion => potion.ID) ?? new string[0])}], coins [{string.Join(", ", active?.CollectedCoins.Select(coin => coin.ID) ?? new string[0])}]");
            Print($"sprites: CP001 {scene.Checkpoint1.GetComponent<SpriteRenderer>().sprite.name}; CP002 {scene.Checkpoint2.GetComponent<SpriteRenderer>().sprite.name}");
        }

        /// <summary>
        /// The leading newline separates steps in the console output.
        /// </summary>
        private static void Step(string title) => Console.WriteLine($"\n== DorviZo {title}");

        private static void Print(string line) => Console.WriteLine("   " + line);
    }
}
