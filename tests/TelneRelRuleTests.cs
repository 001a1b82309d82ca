/*
 * Tests TelneRel's rules and error paths below the views. Entities must refuse empty or null
 * values, and the player file repository must keep only its first player. The section service must
 * throw on activation, deactivation or hint steps outside their bounds. Half-passed checkpoints
 * must choose no path, and statistic calls with no active section must change nothing. The
 * averaging rule for decision times is checked on a Statistic deserialised straight from JSON.
 */
using System;
using System.Collections.Generic;
using Example;
using Newtonsoft.Json;
using TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules;
using TelneRel.PlayerComponent.AppicationBusinessRules.Repository;
using TelneRel.PlayerComponent.EnterpriseBusinessRules;
using TelneRel.Shared.DTO;
using TelneRel.StatisticComponent.AppicationBusinessRules.Repository;
using TelneRel.StatisticComponent.EnterpriseBusinessRules;
using TelneRel.StatisticComponent.FrameworkDriverLayer.Router;
using Xunit;
using MonitoringSectionService = TelneRel.MonitoringSectionComponent.AppicationBusinessRules.Service.IMonitoringSectionService;

namespace Tests
{
    /// <summary>The rules, branches and error paths that TelneRel's jobs rest on.</summary>
    public class TelneRelRuleTests : SceneTest
    {
        [Fact]
        public void EntitiesRefuseBadValues()
        {
            // Text refuses both the empty string and null.
            Assert.Throws<ArgumentException>(() => new Text(""));
            Assert.Throws<ArgumentException>(() => new Text(null));
            Assert.Throws<ArgumentException>(() => new Hint("HI101", null));
            // A section built with null for its other parts must be refused.
            Assert.Throws<ArgumentException>(() => new MonitoringSection("MS001", new LinkedList<Hint>(), null, new List<CriticalPosition>(), null));
        }

        [Fact]
        public void PlayerFileRepositoryRefusesASecondPlayer()
        {
            PlayerFileRepository repository = new PlayerFileRepository("player_data.json");
            repository.Save(new Player("Player", new Position(1, 2)));

            // Saving a second player must throw and leave "Player" as the stored one.
            Assert.Throws<ArgumentException>(() => repository.Save(new Player("Other", new Position(0, 0))));
            Assert.Equal("Player", repository.GetPlayer().ID);
        }

        [Fact]
        public void SectionActivationAndHintsAreRefusedOutsideTheirBounds()
        {
            TelneRelScene scene = TelneRelScene.Build();
            MonitoringSectionService service = scene.Container.Resolve<MonitoringSectionService>();
            MonitoringSectionDTO second = new MonitoringSectionDTO("MS002", null, false, null, null);

            // With no active section, asking for a hint or deactivating must both throw.
            Assert.Throws<ArgumentException>(() => service.GetActiveMonitoringSectionFirstHint());
            Assert.Throws<ArgumentException>(() => service.DeactiveMonitoringSection());

            service.ActivateMonitoringSection(new MonitoringSectionDTO("MS001", null, false, null, null));
            // Only one section may be active at once, so activating MS002 while MS001 is active
            // throws.
            Assert.Throws<ArgumentException>(() => service.ActivateMonitoringSection(second));
            HintDTO first = service.GetActiveMonitoringSectionFirstHint();
            // MS001 has three hints, so stepping forward twice from the first reaches the last.
            HintDTO last = service.GetActiveMonitoringSectionNextHint(service.GetActiveMonitoringSectionNextHint(first));
            Assert.Throws<ArgumentException>(() => service.GetActiveMonitoringSectionPrevHint(first));
            // Stepping back from the first hint or forward from the last must throw.
            Assert.Throws<ArgumentException>(() => service.GetActiveMonitoringSectionNextHint(last));

            service.DeactiveMonitoringSection();
            service.ActivateMonitoringSection(new MonitoringSectionDTO("MS009", null, false, null, null));
            // After switching to MS009, asking for a first hint is expected to throw.
            Assert.Throws<ArgumentException>(() => service.GetActiveMonitoringSectionFirstHint());
        }

        [Fact]
        public void CheckpointsOfBothPathsHalfPassedChooseNoPath()
        {
            TelneRelScene scene = TelneRelScene.Build();

            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Sections[2]);
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Checkpoints["CK001"]);
            // One checkpoint from each path is passed and neither path is completed, so neither
            // flag may be set.
            Engine.Trigger("OnTriggerEnter2D", scene.Player, scene.Checkpoints["CK003"]);
            Engine.Trigger("OnTriggerExit2D", scene.Player, scene.Sections[2]);

            Statistic statistic = scene.Container.Resolve<IStatisticRepository>().GetStatisticByMonitoringSectionID("MS003");
            Assert.False(statistic.ChoseHardPath || statistic.ChoseEasyPath);
        }

        [Fact]
        public void StatisticCallsLeaveThingsAloneWhenNoSectionIsActive()
        {
            TelneRelScene scene = TelneRelScene.Build();
            IStatisticRouter router = scene.Container.Resolve<IStatisticRouter>();

            // With no active section each call returns the JSON text "null" instead of a
            // statistic.
            Assert.Equal("null", router.UpdateDamageTakenInActiveMonitoringSection(JsonConvert.SerializeObject(new EnemyDTO("EN001", 0.5f))));
            Assert.Equal("null", router.RegisterDeathInActiveMonitoringSection());
            Assert.Equal("null", router.EndCriticalPositionInteraction());
            Assert.Equal("null", router.RegisterDistanceFromEnemy(1));
            Assert.Equal("null", router.RegisterDistanceFromObstacle(1));

            // No statistic may have gained damage, deaths, interactions or enemy distances from
            // those calls.
            Assert.All(scene.Container.Resolve<IStatisticRepository>().GetAll(), statistic =>
                Assert.True(statistic.TotalHealthLost == 0 && statistic.TotalDeaths == 0 && statistic.TotalCriticalPositionInteractions == 0 && statistic.DistanceFromEnemyList.Count == 0));
        }

        [Fact]
        public void AverageDecisionTimeDividesByThePositionsOrTheFewerInteractions()
        {
            // Decision times of 100 and 200 sum to 300, spread over 2 interactions.
            Statistic statistic = JsonConvert.DeserializeObject<Statistic>("{ID: 'ST001', MonitoringSectionID: 'MS001', TotalCriticalPositionInteractions: 2, CriticalPositionDecisionTimeList: [100, 200]}");

            // With 1 position, fewer than the 2 interactions, the divisor is 1, giving 300.
            statistic.CalculateAverageDecisionTime(1);
            Assert.Equal(300f, statistic.AverageCriticalPositionDecisionTime);

            // With 4 positions, the 2 interactions are the fewer, so 300 / 2 gives 150.
            statistic.CalculateAverageDecisionTime(4);
            Assert.Equal(150f, statistic.AverageCriticalPositionDecisionTime);

            Statistic untouched = new Statistic("ST002", "MS002");
            // A statistic with no interactions and 0 positions must keep an average of 0 rather
            // than divide by zero.
            untouched.CalculateAverageDecisionTime(0);
            Assert.Equal(0f, untouched.AverageCriticalPositionDecisionTime);
        }
    }
}
