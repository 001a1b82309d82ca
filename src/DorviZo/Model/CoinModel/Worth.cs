/*
 * Coin value object holding a strictly positive integer; 0 or any negative value throws
 * ArgumentException.
 */
using Shared.DDDUtils;
using System;

namespace DorviZo.Model.CoinModel
{
    public class Worth : IValueObject
    {
        public int Value { get; private set; }
        public Worth(int value) 
        {
            if(value <= 0)
            {
                throw new ArgumentException("The value requires a positive integer;");
            }
            this.Value = value;
        }
    }
}
