/*
 * Time span value object: zero or more passes, and a negative value throws; Attempt fills it in
 * milliseconds.
 */
using Shared.DDDUtils;
using System;

namespace DorviZo.Model.PlayerModel
{
    public class Duration : IValueObject
    {
        //Atributos
        public double Value { get; private set; }
        //Constructores
        public Duration(double value) 
        {
            if (value < 0)
                throw new ArgumentException("A duration requires a positive integer;");
            this.Value=value;
        }
    }
}
