/*
 * Movement speed value object: zero and positive doubles are kept, and negatives throw
 * ArgumentException.
 */
using Shared.DDDUtils;
using System;

namespace DorviZo.Model.Common
{
    public class MoveSpeed : IValueObject
    {
        public double Value { get; private set; }
        public MoveSpeed(double value) 
        {
            if(value < 0)
            {
                throw new ArgumentException("The movement speed needs to be a positive integer;");
            }

            this.Value=value;
        }
    }
}
