/*
 * Keeps entities in a dictionary keyed by ID, relying on EntityID's Value-based Equals and
 * GetHashCode, so Save and Update both insert or replace. Delete of an unknown ID does nothing,
 * and GetByID returns null through TryGetValue's default.
 */
using Shared.DDDUtils;
using System.Collections.Generic;

namespace Shared.Infrastructure
{
    public abstract class InMemoryRepository<E, I> : IRepository<E, I>
        where E : Entity<I>
        where I : EntityID
    {
        //Atributos
        protected Dictionary<I, E> entities;
        //Constructores
        protected InMemoryRepository()
        {
            this.entities = new Dictionary<I, E>();
        }

        public virtual void Save(E entity)
        {
            this.entities[entity.ID] = entity;
        }

        public void Update(E entity)
        {
            this.entities[entity.ID] = entity;
        }

        public void Delete(E entity)
        {
            this.entities.Remove(entity.ID);
        }

        public IEnumerable<E> GetAll()
        {
            return this.entities.Values;
        }

        public E GetByID(I id)
        {
            this.entities.TryGetValue(id, out E entity);
            return entity;
        }
    }
}
