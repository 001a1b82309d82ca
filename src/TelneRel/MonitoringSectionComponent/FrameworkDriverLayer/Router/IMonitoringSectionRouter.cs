/*
 * Offers the monitoring-section use cases with strings in and strings out. Parameters named as
 * JSON text take the place of the DTOs that IMonitoringSectionController accepts, and every result
 * is returned as a string as well.
 */
namespace TelneRel.MonitoringSectionComponent.FrameworkDriverLayer.Router
{
    public interface IMonitoringSectionRouter
    {
        string AddNewMonitoringSection(string newMonitoringSectionJson);
        string GetActiveMonitoringSection();
        string ActivateMonitoringSection(string monitoringSectionJson);
        string DeactivateMonitoringSection();
        string GetActiveMonitoringSectionFirstHint();
        string GetActiveMonitoringSectionNextHint(string currentHintJson);
        string GetActiveMonitoringSectionPrevHint(string currentHintJson);
        string PlayerReachedCheckpoint(string checkpointJson);
    }
}
