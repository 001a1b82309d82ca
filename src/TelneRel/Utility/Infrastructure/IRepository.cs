/*
 * Generic CRUD contract for entities keyed by string IDs, which the Entity constraint guarantees
 * every stored type exposes.
 */
using TelneRel.Utility.DDD;
using System.Collections.Generic;

namespace TelneRel.Utility.Infrastructure
{
    public interface IRepository<E>
        where E : Entity
    {
        void Save(E entity);
        void Update(E entity);
        void Delete(E entity);
        IEnumerable<E> GetAll();
        E GetByID(string id);
    }
}
