/*
 * Text identifier built on EntityID; createFromString returns the text unchanged and AsString
 * casts the stored Value back to string.
 */
using Shared.DDDUtils;

namespace DorviZo.Model.Common
{
    public  class ID : EntityID
    {
        private static readonly string pattern = @"^[A-Z]{2}\d{3}$";

        public ID(string value)
            : base(value) { }

        protected override object createFromString(string texto)
        {
            return texto;
        }

        public override string AsString()
        {
            return (string)Value;
        }
    }
}
