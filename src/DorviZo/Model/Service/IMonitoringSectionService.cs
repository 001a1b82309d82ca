/*
 * Declares asynchronous monitoring-section operations. Activation is driven by a game object, but
 * deactivation and the active-section query take no argument, so the section they act on must come
 * from the implementation's own state.
 */
using DorviZo.Model.Common.DTO;
using DorviZo.Model.MonitoringSectionModel.DTO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorviZo.Model.Service
{
    public interface IMonitoringSectionService
    {
        Task<MonitoringSectionDTO> CreateMonitoringSectionAsync(MonitoringSectionDTO monitoringSectionDTO);
        Task<MonitoringSectionDTO> ActivateMonitoringSection(GameObjectDTO gameObjectDTO);
        Task<MonitoringSectionDTO> DeactivateMonitoringSection();
        Task<MonitoringSectionDTO> GetActiveMonitoringSection();
        Task<List<MonitoringSectionDTO>> GetAll();
    }
}
