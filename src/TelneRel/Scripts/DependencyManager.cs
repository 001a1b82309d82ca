/*
 * Tells a Zenject container which concrete class to build for each interface. This wires the
 * monitoring section, player and statistic layers together with the Unity-facing services,
 * controllers and views. The routers, controllers and services shown take the next layer down as a
 * constructor argument, so resolving a router builds the whole chain down to its repository.
 * InstallBindings is the one hook the installer overrides.
 */
using TelneRel.MonitoringSectionComponent.AppicationBusinessRules.Repository;
using TelneRel.MonitoringSectionComponent.AppicationBusinessRules.Service;
using TelneRel.MonitoringSectionComponent.FrameworkDriverLayer.Router;
using TelneRel.MonitoringSectionComponent.InterfaceAdapterLayer.Controller;
using TelneRel.PlayerComponent.AppicationBusinessRules.Repository;
using TelneRel.PlayerComponent.AppicationBusinessRules.Service;
using TelneRel.PlayerComponent.FrameworkDriverLayer.Router;
using TelneRel.PlayerComponent.InterfaceAdapterLayer.Controller;
using TelneRel.StatisticComponent.AppicationBusinessRules.Repository;
using TelneRel.StatisticComponent.AppicationBusinessRules.Service;
using TelneRel.StatisticComponent.FrameworkDriverLayer.Driver;
using TelneRel.StatisticComponent.FrameworkDriverLayer.Router;
using TelneRel.StatisticComponent.InterfaceAdapterLayer.Controller;
using TelneRel.UnityInteractionComponent.View;
using Zenject;

namespace TelneRel.Scripts
{
    public class DependencyManager : MonoInstaller
    {
        public override void InstallBindings()
        {
            // AsSingle makes every consumer of IMonitoringSectionRepository share one repository
            // instance, and WithArguments supplies the file name its constructor takes. The
            // service, controller and router are AsTransient, so each injection gets a fresh
            // object, but all of them reach that same shared repository.
            Container.Bind<IMonitoringSectionRepository>().To<MonitoringSectionFileRepository>().AsSingle().WithArguments("monitoring_section_data.json");
            Container.Bind<IMonitoringSectionService>().To<MonitoringSectionService>().AsTransient();
            Container.Bind<IMonitoringSectionController>().To<MonitoringSectionController>().AsTransient();
            Container.Bind<IMonitoringSectionRouter>().To<MonitoringSectionRouter>().AsTransient();

            // The string goes to PlayerFileRepository(string fileName), which passes it to
            // FileRepository. Each repository gets its own file name, so player, monitoring
            // section and statistic data are stored apart.
            Container.Bind<IPlayerRepository>().To<PlayerFileRepository>().AsSingle().WithArguments("player_data.json");
            Container.Bind<IPlayerService>().To<PlayerService>().AsTransient();
            Container.Bind<IPlayerController>().To<PlayerController>().AsTransient();
            Container.Bind<IPlayerRouter>().To<PlayerRouter>().AsTransient();

            Container.Bind<IStatisticRepository>().To<StatisticFileRepository>().AsSingle().WithArguments("statistic_data.json");
            Container.Bind<IMonitoringSectionDriver>().To<MonitoringSectionDriver>().AsTransient();
            Container.Bind<IStatisticService>().To<StatisticService>().AsTransient();
            Container.Bind<IStatisticController>().To<StatisticController>().AsTransient();
            Container.Bind<IStatisticRouter>().To<StatisticRouter>().AsTransient();

            // Names are fully qualified because UnityInteractionComponent declares its own
            // IPlayerService, PlayerController and similarly named types. Their simple names clash
            // with the PlayerComponent and other types imported by the using directives above.
            Container.Bind<TelneRel.UnityInteractionComponent.Model.Service.IPlayerService>().To<TelneRel.UnityInteractionComponent.Model.Service.PlayerService>().AsTransient();
            Container.Bind<TelneRel.UnityInteractionComponent.Controller.IPlayerController>().To<TelneRel.UnityInteractionComponent.Controller.PlayerController>().AsTransient();

            Container.Bind<TelneRel.UnityInteractionComponent.Model.Service.IStatisticService>().To<TelneRel.UnityInteractionComponent.Model.Service.StatisticService>().AsTransient();
            Container.Bind<TelneRel.UnityInteractionComponent.Controller.IStatisticController>().To<TelneRel.UnityInteractionComponent.Controller.StatisticController>().AsTransient();
            // FromComponentInHierarchy resolves StatisticView by finding a component already
            // present in the scene hierarchy rather than constructing one, so the scene must
            // contain that view. The same holds for MonitoringSectionView and HintDisplayView
            // below.
            Container.Bind<StatisticView>().FromComponentInHierarchy().AsTransient();

            Container.Bind<TelneRel.UnityInteractionComponent.Model.Service.IMonitoringSectionService>().To<TelneRel.UnityInteractionComponent.Model.Service.MonitoringSectionService>().AsTransient();
            Container.Bind<TelneRel.UnityInteractionComponent.Controller.IMonitoringSectionController>().To<TelneRel.UnityInteractionComponent.Controller.MonitoringSectionController>().AsTransient();
            Container.Bind<MonitoringSectionView>().FromComponentInHierarchy().AsTransient();

            Container.Bind<TelneRel.UnityInteractionComponent.Model.Service.IHintDisplayService>().To<TelneRel.UnityInteractionComponent.Model.Service.HintDisplayService>().AsTransient();
            Container.Bind<TelneRel.UnityInteractionComponent.Controller.IHintDisplayController>().To<TelneRel.UnityInteractionComponent.Controller.HintDisplayController>().AsTransient();
            Container.Bind<HintDisplayView>().FromComponentInHierarchy().AsTransient();
        }
    }
}
