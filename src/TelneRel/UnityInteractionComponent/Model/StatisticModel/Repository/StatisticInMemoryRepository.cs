/*
 * Keeps Statistic entities in memory using the generic InMemoryRepository base.
 */
using TelneRel.Utility.Infrastructure;

namespace TelneRel.UnityInteractionComponent.Model.StatisticModel.Repository
{
    public class StatisticInMemoryRepository : InMemoryRepository<Statistic>, IStatisticRepository
    {
        public Statistic GetStatisticByMonitoringSectionID(string monitoringSectionID)
        {
            return null;
        }
    }
}
