/*
 * Base for typed identifiers: the constructor runs the subclass's createFromString before the
 * subclass constructor body and stores the result's ToString as Value. Two IDs are equal only when
 * their runtime types and Values match, and the hash is taken from Value.
 */
using System;

namespace Shared.DDDUtils
{
    public abstract class EntityID : IEquatable<EntityID>
    {
        //Atributos
        public string Value { get; private set; }
        //Constructores
        protected EntityID(string value)
        {
            this.Value = createFromString(value).ToString();
        }

        protected abstract object createFromString(string text);

        public abstract string AsString();

        public bool Equals(EntityID other)
        {
            return other != null && other.GetType() == this.GetType() && other.Value == this.Value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EntityID);
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }
    }
}
