using TelneRel.Utility.DDD;
using System.Collections.Generic;

namespace TelneRel.Utility.Infrastructure
{
    public class InMemoryRepository<E> : IRepository<E>
        where E : Entity
    {
        private Dictionary<string, E> entities = new Dictionary<string, E>();

        /// <summary>
        /// Save entity in memory
        /// </summary>
        /// <param name="entity">
        /// Entity to be saved
        /// </param>
        public virtual void Save(E entity)
        {
            // Save and Update both write by ID: saving an existing ID replaces it, and updating a
            // missing one adds it.
            entities[entity.ID] = entity;
        }

        /// <summary>
        /// Replace the entity with the same id
        /// </summary>
        /// <param name="entity">
        /// Entity to be updated
        /// </param>
        public virtual void Update(E entity)
        {
            entities[entity.ID] = entity;
        }

        /// <summary>
        /// Remove entity from memory
        /// </summary>
        /// <param name="entity">
        /// Entity to be deleted
        /// </param>
        public virtual void Delete(E entity)
        {
            // Deleting an ID that is not stored does nothing.
            entities.Remove(entity.ID);
        }

        /// <summary>
        /// Gets all entities in memory
        /// </summary>
        /// <returns>
        /// All entities
        /// </returns>
        public IEnumerable<E> GetAll()
        {
            // A live view of the values. It changes with the dictionary, and a change during
            // enumeration throws.
            return entities.Values;
        }

        /// <summary>
        /// Gets the entity with the given id
        /// </summary>
        /// <returns>
        /// The entity, or null if there is none with that id
        /// </returns>
        public E GetByID(string id)
        {
            entities.TryGetValue(id, out E entity);
            return entity;
        }
    }
}
