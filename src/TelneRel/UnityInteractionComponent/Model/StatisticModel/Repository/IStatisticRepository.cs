/*
 * Repository of statistics with string IDs, which can also be looked up by monitoring section ID.
 */
using TelneRel.Utility.Infrastructure;

namespace TelneRel.UnityInteractionComponent.Model.StatisticModel.Repository
{
    public interface IStatisticRepository : IRepository<Statistic>
    {
        Statistic GetStatisticByMonitoringSectionID(string monitoringSectionID);
    }
}
