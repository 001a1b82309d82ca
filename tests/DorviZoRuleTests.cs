/*
 * Tests the DorviZo rules that the gameplay rests on, building objects directly or through
 * DorviZoScene and its container. Value objects must refuse bad values, and both player
 * repositories must keep only their first player. PlayerService must add heals and close attempts
 * per section. The player controller must ignore unknown collectibles and record no attempt for a
 * hazard outside a section. Tests that use scenes read the static LevelController.CoinCounter and
 * the active checkpoint, so they depend on SceneTest's serial, fresh-folder setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DorviZo.Controller;
using DorviZo.Model.CoinModel;
using DorviZo.Model.Common;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.HazardModel.DTO;
using DorviZo.Model.MonitoringSectionModel.DTO;
using DorviZo.Model.PlayerModel;
using DorviZo.Model.PlayerModel.DTO;
using DorviZo.Model.PlayerModel.Repository;
using DorviZo.Model.PotionModel.DTO;
using DorviZo.Model.Service;
using Example;
using Xunit;

namespace Tests
{
    /// <summary>The rules, branches and error paths that DorviZo's jobs rest on.</summary>
    public class DorviZoRuleTests : SceneTest
    {
        [Fact]
        public void ValueObjectsRefuseBadValues()
        {
            // Zero is refused for Worth, while the other numeric types below are refused only for
            // negative values such as -1 or -0.1.
            Assert.Throws<ArgumentException>(() => new Worth(0));
            Assert.Throws<ArgumentException>(() => new Duration(-1));
            Assert.Throws<ArgumentException>(() => new DamageOutput(-0.1));
            Assert.Throws<ArgumentException>(() => new MoveSpeed(-1));
            Assert.Throws<ArgumentException>(() => new Coin(new ID("CO001"), null));
            Assert.Throws<ArgumentException>(() => new Category(null));
            // Category refuses both null and a string that is not one of its accepted values, such
            // as "Short Path".
            Assert.Throws<ArgumentException>(() => new Category("Short Path"));
        }

        [Fact]
        public void PlayerRepositoriesKeepTheFirstPlayerAndRefuseASecond()
        {
            // The same rules are checked against the in-memory and the file repository, so the two
            // must behave alike.
            foreach (IPlayerRepository repository in new IPlayerRepository[] { new PlayerInMemoryRepository(), new PlayerFileRepository("player.json") })
            {
                repository.Save(new Player(new ID("PL001"), new Health(1), new List<Statistic>()));

                // A second Save with a different ID must throw, and the first player must stay the
                // one returned.
                Assert.Throws<ArgumentException>(() => repository.Save(new Player(new ID("PL002"), new Health(1), new List<Statistic>())));
                Assert.Equal("PL001", repository.GetPlayer().ID.Value);
            }
            // The file repository must have written the kept player into player.json inside the
            // test's data folder.
            Assert.Contains("PL001", DataFile("player.json"));
        }

        [Fact]
        public async Task HealBelowFullAddsTheWholeHeal()
        {
            PlayerService service = new PlayerService(new PlayerInMemoryRepository(), new IDGenerator());
            await service.CreatePlayerAsync(new PlayerDTO("PL001", 0.5, new List<StatisticDTO>()));

            // The player starts at 0.5, so a 0.3 heal gives 0.8; comparing to 6 decimal places
            // absorbs floating-point error in the sum.
            Assert.Equal(0.8, (await service.ApplyHeal(new PotionDTO("PO001", 0.3))).Health, 6);
        }

        [Fact]
        public async Task EndAttemptRecordingClosesOnlyTheAttemptOfTheSectionThatHoldsThePath()
        {
            PlayerService service = new PlayerService(new PlayerInMemoryRepository(), new IDGenerator());
            await service.CreatePlayerAsync(new PlayerDTO("PL001", 1, new List<StatisticDTO>()));
            List<MonitoringSectionDTO> sections = new List<MonitoringSectionDTO>
            {
                new MonitoringSectionDTO("MS001", false, new List<PathDTO> { new PathDTO("PA001", Category.TYPE_A, new List<string>()) }),
                new MonitoringSectionDTO("MS002", false, new List<PathDTO> { new PathDTO("PA002", Category.TYPE_B, new List<string>()) })
            };
            // One attempt is opened in each section so that ending can be shown to close only one
            // of them.
            await service.StartAttemptRecording(sections[0]);
            await service.StartAttemptRecording(sections[1]);

            // PA002 lies only in MS002, so only that section's attempt takes the path's category.
            PlayerDTO player = await service.EndAttemptRecording(new PathDTO("PA002", Category.TYPE_B, new List<string>()), sections);

            // The attempt of the section that does not hold the path is expected to be closed with
            // TYPE_D instead.
            Assert.Equal(Category.TYPE_D, player.Statistics[0].Attempts.Single().TypePathChoice);
            Assert.Equal(Category.TYPE_B, player.Statistics[1].Attempts.Single().TypePathChoice);
        }

        [Fact]
        public async Task CollectibleCollectedIgnoresAnIdThatIsNeitherAPotionNorAKnownCoin()
        {
            DorviZoScene scene = DorviZoScene.Build();
            // Reaching a checkpoint first gives the controller an active checkpoint whose
            // CollectedCoins can be checked below.
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Checkpoint1);
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Entry);
            // CoinCounter is static, so its value is taken just before the call rather than
            // assumed to be zero.
            int coins = LevelController.CoinCounter;

            // XX999 is neither a potion nor a known coin, so the call must return null and change
            // nothing.
            Assert.Null(await scene.Container.Resolve<IPlayerController>().CollectibleCollected(new GameObjectDTO("XX999")));

            Assert.Equal(coins, LevelController.CoinCounter);
            Assert.Empty((await scene.Container.Resolve<ICheckpointController>().GetActiveCheckpoint()).CollectedCoins);
        }

        [Fact]
        public async Task OutsideASectionAHazardRecordsNoAttemptAndLeavingDeactivatesNothing()
        {
            DorviZoScene scene = DorviZoScene.Build();

            // The player touches the spikes without ever entering the section, so damage applies
            // but no attempt is opened.
            Engine.Trigger("OnTriggerStay2D", scene.Player, scene.Spikes);
            // Leaving through the exit without having entered must not deactivate the section.
            Engine.Trigger("OnTriggerExit2D", scene.Player, scene.Exit);

            PlayerDTO player = await scene.Container.Resolve<IPlayerController>().GetPlayer();
            // One stay on the spikes is expected to leave health at 0.75, and no statistics may be
            // recorded.
            Assert.Equal(0.75, player.Health);
            Assert.Empty(player.Statistics);
            Assert.True(scene.Section.activeSelf);
        }
    }
}
