/*
 * Damage value object: accepts zero and any positive double and rejects only negatives, so 0.5 is
 * valid.
 */
using Shared.DDDUtils;
using System;

namespace DorviZo.Model.Common
{
    public class DamageOutput : IValueObject
    {
        public double Value { get; private set; }
        public DamageOutput(double value) 
        {
            if(value < 0)
            {
                throw new ArgumentException("The damage output requires a positive integer;");
            }

            this.Value=value;
        }
    }
}
