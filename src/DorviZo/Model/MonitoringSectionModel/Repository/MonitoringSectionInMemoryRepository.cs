/*
 * In-memory section store that can also find the active section.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.MonitoringSectionModel.Repository
{
    public class MonitoringSectionInMemoryRepository : InMemoryRepository<MonitoringSection,ID>, IMonitoringSectionRepository
    {
        public MonitoringSectionInMemoryRepository() : base() { }

        public MonitoringSection GetActiveMonitoringSection()
        {
            // Returns the first section in GetAll order whose Status is true, or null when none is
            // active; if several are active, only the first is returned.
            foreach (MonitoringSection section in this.GetAll())
            {
                if (section.Status.Value)
                {
                    return section;
                }
            }
            return null;
        }
    }
}
