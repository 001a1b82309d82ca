/*
 * Repository of monitoring sections keyed by string IDs, extended with a query for the section
 * that is currently active.
 */
using TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules;
using TelneRel.Utility.Infrastructure;

namespace TelneRel.MonitoringSectionComponent.AppicationBusinessRules.Repository
{
    public interface IMonitoringSectionRepository : IRepository<MonitoringSection>
    {
        MonitoringSection GetActiveMonitoringSection();
    }
}
