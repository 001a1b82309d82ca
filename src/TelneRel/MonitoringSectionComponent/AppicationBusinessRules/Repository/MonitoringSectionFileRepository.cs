using TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules;
using TelneRel.Utility.Infrastructure;

namespace TelneRel.MonitoringSectionComponent.AppicationBusinessRules.Repository
{
    public class MonitoringSectionFileRepository : FileRepository<MonitoringSection>, IMonitoringSectionRepository
    {
        /// <summary>
        /// Constructor for monitoring section file repository
        /// </summary>
        /// <param name="fileName">
        /// The monitoring section file name in which monitoring section information will be persisted
        /// </param>
        public MonitoringSectionFileRepository(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// Get the active monitoring section
        /// </summary>
        /// <returns>
        /// The active monitoring section entity, or null if no monitoring section is active
        /// </returns>
        public MonitoringSection GetActiveMonitoringSection()
        {
            // Returns the first active section in GetAll order, and null when none is active or
            // the store is empty. The service refuses a second activation, so at most one is
            // expected.
            foreach (MonitoringSection monitoringSection in GetAll())
            {
                if (monitoringSection.Activation.IsActive)
                {
                    return monitoringSection;
                }
            }

            return null;
        }
    }
}
