/*
 * Base for entities whose typed ID only subclasses can set.
 */
namespace Shared.DDDUtils
{
    public abstract class Entity<I>
        where I : EntityID
    {
        //Atributos
        public I ID { get; protected set; }
    }
}
