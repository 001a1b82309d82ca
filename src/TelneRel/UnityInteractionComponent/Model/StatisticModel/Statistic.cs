/*
 * Entity whose only state is an ID that can be read but not set.
 */
using TelneRel.Utility.DDD;

namespace TelneRel.UnityInteractionComponent.Model.StatisticModel
{
    public class Statistic: Entity
    {
        string id;

        public string ID
        {
            get { return this.id; }
        }
    }
}
