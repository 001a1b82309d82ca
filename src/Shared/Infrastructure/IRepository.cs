/*
 * Generic persistence contract whose constraints tie each entity type to its ID type, so GetByID
 * accepts only the kind of ID that the entity declares.
 */
using Shared.DDDUtils;
using System.Collections.Generic;

namespace Shared.Infrastructure
{
    public interface IRepository<E, I>
        where E : Entity<I>
        where I : EntityID
    {
        void Save(E entity);
        void Update(E entity);
        void Delete(E entity);
        IEnumerable<E> GetAll();
        E GetByID(I id);
    }
}
