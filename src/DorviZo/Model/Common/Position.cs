/*
 * Two-dimensional position holding float X and Y, settable only in the constructor and with no
 * range checks.
 */
using Shared.DDDUtils;

namespace DorviZo.Model.Common
{
    public class Position : IValueObject
    {
        //Atribubutes
        public float X { get; private set; }
        public float Y { get; private set; }
        //Constructors
        public Position(float x, float y)
        {
            this.X = x;
            this.Y = y;
        }
    }
}
