/*
 * Manages monitoring sections. It creates them from DTOs, activates one by its game object ID,
 * deactivates or reads whichever one the repository reports as active, and lists all of them as
 * DTOs. Each change loads the entity, calls its domain method, saves it with Update and maps it
 * back. None of the async methods awaits anything, so each completes synchronously.
 */
using DorviZo.Model.Common;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.MonitoringSectionModel.DTO;
using DorviZo.Model.MonitoringSectionModel.Repository;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DorviZo.Model.Service
{
    public class MonitoringSectionService : IMonitoringSectionService
    {
        private readonly IMonitoringSectionRepository repository;
        public MonitoringSectionService(IMonitoringSectionRepository repository)
        {
            this.repository = repository;
        }
        public async Task<MonitoringSectionDTO> CreateMonitoringSectionAsync(MonitoringSectionDTO monitoringSectionDTO)
        {
            repository.Save(new MonitoringSectionMapper().ToEntity(monitoringSectionDTO));
            return monitoringSectionDTO;
        }

        public async Task<MonitoringSectionDTO> ActivateMonitoringSection(GameObjectDTO gameObjectDTO)
        {
            // Activation touches only the requested section; a section that is already active is
            // not deactivated here.
            var monitoringSection = repository.GetByID(new ID(gameObjectDTO.ID));
            monitoringSection.Activate();
            repository.Update(monitoringSection);
            return new MonitoringSectionMapper().ToDTO(monitoringSection);
        }
        public async Task<MonitoringSectionDTO> DeactivateMonitoringSection()
        {
            // Returns null when no section is active, so callers such as the respawn view can call
            // this unconditionally.
            var monitoringSection = repository.GetActiveMonitoringSection();
            if (monitoringSection != null)
            {
                monitoringSection.Deactivate();
                repository.Update(monitoringSection);
                return new MonitoringSectionMapper().ToDTO(monitoringSection);
            }
            return null;
        }

        public async Task<MonitoringSectionDTO> GetActiveMonitoringSection()
        {
            var monitoringSection = repository.GetActiveMonitoringSection();
            if (monitoringSection != null)
            {
                return new MonitoringSectionMapper().ToDTO(monitoringSection);
            }
            return null;

        }

        public async Task<List<MonitoringSectionDTO>> GetAll()
        {
            // ToList takes a snapshot. An empty repository yields an empty list, not null.
            var monitoringSection = repository.GetAll().ToList();
            var monitoringSectionDTOs = new List<MonitoringSectionDTO>();
            foreach (var element in monitoringSection)
            {
                monitoringSectionDTOs.Add(new MonitoringSectionMapper().ToDTO(element));
            }
            return monitoringSectionDTOs;
        }
    }
}
