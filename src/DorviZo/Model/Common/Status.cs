/*
 * Boolean on/off value object; changing state means replacing the instance.
 */
using Shared.DDDUtils;

namespace DorviZo.Model.Common
{
    public class Status : IValueObject
    {
        //Atributtes
        public bool Value { get; private set; }
        //Constructors
        public Status(bool value) 
        {
            this.Value = value;
        }
    }
}
