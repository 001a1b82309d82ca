/*
 * Extends the generic monitoring-section repository keyed by ID with a query that returns the
 * active section.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.MonitoringSectionModel.Repository
{
    public interface IMonitoringSectionRepository : IRepository<MonitoringSection, ID>
    {
        MonitoringSection GetActiveMonitoringSection();
    }
}
