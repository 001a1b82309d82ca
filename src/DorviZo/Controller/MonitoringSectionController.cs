/*
 * Delegates each monitoring-section call to the injected service and returns its awaited result
 * unchanged. PlayerController treats a null from GetActiveMonitoringSection as meaning no section
 * is active and then records nothing for the attempt. It also hands GetAll's list to the player
 * service when an attempt ends.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.MonitoringSectionModel.DTO;
using DorviZo.Model.Service;

namespace DorviZo.Controller
{
public class MonitoringSectionController : IMonitoringSectionController
{
    /// <summary>
    /// Readonly, so the service chosen at construction cannot be replaced later.
    /// </summary>
    private readonly IMonitoringSectionService service;

    public MonitoringSectionController(IMonitoringSectionService service)
    {
        this.service = service;
    }

    public async Task<MonitoringSectionDTO> CreateMonitoringSectionAsync(MonitoringSectionDTO monitoringSectionDTO)
    {
        return await service.CreateMonitoringSectionAsync(monitoringSectionDTO);
    }

    public async Task<MonitoringSectionDTO> ActivateMonitoringSection(GameObjectDTO gameObjectDTO)
    {
        return await service.ActivateMonitoringSection(gameObjectDTO);
    }

    public async Task<MonitoringSectionDTO> DeactivateMonitoringSection()
    {
        return await service.DeactivateMonitoringSection();
    }

    public async Task<MonitoringSectionDTO> GetActiveMonitoringSection()
    {
        return await service.GetActiveMonitoringSection();
    }

    public async Task<List<MonitoringSectionDTO>> GetAll()
    {
        return await service.GetAll();
    }
}

}
