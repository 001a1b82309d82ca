/*
 * Repository of statistics keyed by string IDs, which can also be searched by a monitoring section
 * ID instead of a statistic's own ID.
 */
using TelneRel.PlayerComponent.EnterpriseBusinessRules;
using TelneRel.StatisticComponent.EnterpriseBusinessRules;
using TelneRel.Utility.Infrastructure;

namespace TelneRel.StatisticComponent.AppicationBusinessRules.Repository
{
    public interface IStatisticRepository : IRepository<Statistic>
    {
        Statistic GetStatisticByMonitoringSectionID(string monitoringSectionID);
    }
}
