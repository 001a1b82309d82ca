/*
 * Stores Statistic entities in a named file through the generic FileRepository base and adds a
 * lookup by monitoring section.
 */
using TelneRel.StatisticComponent.EnterpriseBusinessRules;
using TelneRel.StatisticComponent.EnterpriseBusinessRules.DTO;
using TelneRel.Utility.Infrastructure;
using System.Linq;
using UnityEngine;
using Newtonsoft;
using Newtonsoft.Json;

namespace TelneRel.StatisticComponent.AppicationBusinessRules.Repository
{
    /**
     * Class responsible for saving the statistics into a file
     * and finding them by their monitoring section.
     */
    public class StatisticFileRepository : FileRepository<Statistic>, IStatisticRepository
    {
        public StatisticFileRepository(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// Scans every stored statistic in the order GetAll yields them and returns the first whose
        /// section ID matches. It returns null when none matches, and with duplicate section IDs
        /// the earliest one wins.
        /// </summary>
        public Statistic GetStatisticByMonitoringSectionID(string monitoringSectionID)
        {
            foreach (Statistic s in GetAll().ToList<Statistic>())
            {
                if (s.MonitoringSectionID.Equals(monitoringSectionID))
                {
                    return s;
                }
            }

            return null;
        }




    }
}
