/*
 * Value object for a path category limited to four fixed labels; any other text, including null,
 * throws.
 */
using Shared.DDDUtils;
using System;

namespace DorviZo.Model.Common
{
    public class Category : IValueObject
    {
        //Constantes
        public const string TYPE_A = "Hard Path";
        public const string TYPE_B = "Easy Path";
        public const string TYPE_C = "Regular Path";
        public const string TYPE_D = "NA"; // Not Available!
        //Atributos
        public string Text { get; private set; }
        //Constructores
        public Category(string text) 
        {
            // Null is tested first, before Equals is called; matching is exact and case-sensitive,
            // so "easy path" is rejected.
            if(text == null || !text.Equals(TYPE_A) && !text.Equals(TYPE_B) && !text.Equals(TYPE_C) && !text.Equals(TYPE_D))
            {
                throw new ArgumentException("The type is invalid.");
            }
            this.Text = text;
        }
    }
}
