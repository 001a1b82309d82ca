/*
 * Lets the statistic component query the active monitoring section as a DTO.
 */
using TelneRel.Shared.DTO;

namespace TelneRel.StatisticComponent.FrameworkDriverLayer.Driver
{
    public interface IMonitoringSectionDriver
    {
        MonitoringSectionDTO GetActiveMonitoringSection();
    }
}
