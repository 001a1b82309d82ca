/*
 * Health value object storing any double unchecked; MAX_VALUE exposes 1 as a constant.
 */
using Shared.DDDUtils;

namespace DorviZo.Model.Common
{
    public class Health : IValueObject
    {
        public const double MAX_VALUE = 1d;
        public double Value { get; private set; }
        public Health(double value)
        {
            this.Value = value;
        }
    }
}
