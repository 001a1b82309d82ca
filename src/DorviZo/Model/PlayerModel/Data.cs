/*
 * Generic numeric value object storing any double, negatives included.
 */
using Shared.DDDUtils;

namespace DorviZo.Model.PlayerModel
{
    public class Data : IValueObject
    {
        //Atributos
        public double Value { get; private set; }
        //Constructores
        public Data(double value)
        {
            this.Value = value;
        }
    }
}
