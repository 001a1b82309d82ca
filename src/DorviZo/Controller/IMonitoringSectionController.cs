/*
 * Contract for monitoring sections: create one, activate one by game object, deactivate, read the
 * active one, and list them all. PlayerController reads the active section and the full list
 * through it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.MonitoringSectionModel.DTO;

namespace DorviZo.Controller
{
public interface IMonitoringSectionController
{
    Task<MonitoringSectionDTO> CreateMonitoringSectionAsync(MonitoringSectionDTO monitoringSectionDTO);
    Task<MonitoringSectionDTO> ActivateMonitoringSection(GameObjectDTO gameObjectDTO);
    Task<MonitoringSectionDTO> DeactivateMonitoringSection();
    Task<MonitoringSectionDTO> GetActiveMonitoringSection();
    Task<List<MonitoringSectionDTO>> GetAll();
}
}
