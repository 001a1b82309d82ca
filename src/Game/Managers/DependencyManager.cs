/*
 * Binds the DorviZo types for a Zenject container. Every repository and IDGenerator is bound
 * AsSingle, so the container holds one shared instance of each. Services and controllers are bound
 * AsTransient, so each resolution builds a new one over those shared repositories. Any data kept
 * between calls therefore lives in the single repositories, and controllers resolved at different
 * times see the same entries.
 */
using DorviZo.Controller;
using DorviZo.Model.CheckpointModel.Repository;
using DorviZo.Model.CoinModel.Repository;
using DorviZo.Model.Common;
using DorviZo.Model.HazardModel.Repository;
using DorviZo.Model.MonitoringSectionModel.Repository;
using DorviZo.Model.PlatformModel.Repository;
using DorviZo.Model.PlayerModel.Repository;
using DorviZo.Model.PotionModel.Repository;
using DorviZo.Model.Service;
using DorviZo.View;
using Zenject;

namespace Game.Managers
{
    /// <summary>
    /// Installer that binds the repositories, services, controllers and shared components of DorviZo.
    /// </summary>
    public class DependencyManager : MonoInstaller
    {
        public override void InstallBindings(){
            // AsSingle gives every service and controller in this container the same repository
            // instance, which is what lets data created by the bootstrap managers be read later.
            Container.Bind<IPlayerRepository>().To<PlayerInMemoryRepository>().AsSingle();
            Container.Bind<IPotionRepository>().To<PotionInMemoryRepository>().AsSingle();
            Container.Bind<IHazardRepository>().To<HazardInMemoryRepository>().AsSingle();
            Container.Bind<ICoinRepository>().To<CoinInMemoryRepository>().AsSingle();
            Container.Bind<IPlatformRepository>().To<PlatformInMemoryRepository>().AsSingle();
            Container.Bind<IMonitoringSectionRepository>().To<MonitoringSectionInMemoryRepository>().AsSingle();
            Container.Bind<ICheckpointRepository>().To<CheckpointInMemoryRepository>().AsSingle();
            // IDGenerator is bound to itself as one shared instance.
            Container.Bind<IDGenerator>().AsSingle();

            // Transient services hold no shared state of their own; a new instance is built per
            // resolution.
            Container.Bind<IPlayerService>().To<PlayerService>().AsTransient();
            Container.Bind<IPotionService>().To<PotionService>().AsTransient();
            Container.Bind<IHazardService>().To<HazardService>().AsTransient();
            Container.Bind<IPlatformService>().To<PlatformService>().AsTransient();
            Container.Bind<IMonitoringSectionService>().To<MonitoringSectionService>().AsTransient();
            Container.Bind<ICheckpointService>().To<CheckpointService>().AsTransient();

            Container.Bind<IPlayerController>().To<PlayerController>().AsTransient();
            Container.Bind<IPotionController>().To<PotionController>().AsTransient();
            Container.Bind<IHazardController>().To<HazardController>().AsTransient();
            Container.Bind<IPlatformController>().To<PlatformController>().AsTransient();
            Container.Bind<IMonitoringSectionController>().To<MonitoringSectionController>().AsTransient();
            Container.Bind<ICheckpointController>().To<CheckpointController>().AsTransient();

            Container.Bind<GameObjectStateManagerComponent>().AsSingle();
            // FromComponentInHierarchy takes an existing component from the scene hierarchy
            // instead of constructing one, so resolution depends on such a component being present
            // in the scene.
            Container.Bind<ActivateRiskSectionManagerComponent>().FromComponentInHierarchy().AsTransient();
        }
    }
}
