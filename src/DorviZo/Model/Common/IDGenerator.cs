/*
 * Issues sequential IDs per kind from two independent counters, each starting at zero and
 * incremented after use.
 */
namespace DorviZo.Model.Common
{
    public class IDGenerator
    {
        private int attemptCounter = 0;
        private int statisticCounter = 0;
        public ID GenerateAttemptID()
        {
            // "D3" pads to three digits, so counter 7 gives AT007; past 999 it yields four digits,
            // as in AT1000.
            ID id = new ID("AT" + attemptCounter.ToString("D3"));
            attemptCounter = attemptCounter + 1;
            return id;  
        }
        public ID GenerateStatisticID()
        {
            ID id = new ID("ST" + statisticCounter.ToString("D3"));
            statisticCounter = statisticCounter + 1;
            return id;
        }
    }
}
