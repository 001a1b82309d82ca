using TelneRel.Utility.DDD;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TelneRel.Utility.Infrastructure
{
    public class FileRepository<E> : IRepository<E>
        where E : Entity
    {
        private string filePath;
        private List<E> entities;

        /// <summary>
        /// Constructor for file repository. The file is a temp file for one play session, so it starts empty.
        /// </summary>
        /// <param name="fileName">
        /// The file name, inside the persistent data path, in which the entities will be persisted
        /// </param>
        public FileRepository(string fileName)
        {
            // The file is overwritten with an empty list at once, and this call also creates the
            // entity list the other methods use.
            filePath = Path.Combine(Application.persistentDataPath, fileName);
            SaveAllEntities(new List<E>());
        }

        /// <summary>
        /// Gets the persisted entities
        /// </summary>
        /// <returns>
        /// The entity objects, kept between calls
        /// </returns>
        public IEnumerable<E> GetAll()
        {
            // The live list: changes made through it reach the file only at the next save.
            return entities;
        }

        /// <summary>
        /// Replace the persisted entities and write them as JSON to the file
        /// </summary>
        /// <param name="newEntities">
        /// The entities to be persisted
        /// </param>
        public void SaveAllEntities(IEnumerable<E> newEntities)
        {
            // The copy lets Save and Update pass the stored list itself; the whole file is
            // rewritten each time.
            entities = new List<E>(newEntities);
            File.WriteAllText(filePath, JsonConvert.SerializeObject(entities, Formatting.Indented));
        }

        /// <summary>
        /// Save entity to the file
        /// </summary>
        /// <param name="entity">
        /// Entity to be saved
        /// </param>
        public virtual void Save(E entity)
        {
            // No duplicate check: saving an ID twice keeps both, and Update and GetByID then act
            // on the first.
            entities.Add(entity);
            SaveAllEntities(entities);
        }

        /// <summary>
        /// Replace the persisted entity with the same id
        /// </summary>
        /// <param name="entity">
        /// Entity to be updated
        /// </param>
        public virtual void Update(E entity)
        {
            // An ID that is not stored makes FindIndex return -1, and the indexer throws
            // ArgumentOutOfRangeException.
            entities[entities.FindIndex(persisted => persisted.ID.Equals(entity.ID))] = entity;
            SaveAllEntities(entities);
        }

        /// <summary>
        /// Remove the persisted entity with the same id
        /// </summary>
        /// <param name="entity">
        /// Entity to be deleted
        /// </param>
        public virtual void Delete(E entity)
        {
            entities.RemoveAll(persisted => persisted.ID.Equals(entity.ID));
            SaveAllEntities(entities);
        }

        /// <summary>
        /// Gets the persisted entity with the given id
        /// </summary>
        /// <returns>
        /// The entity, or null if there is none with that id
        /// </returns>
        public E GetByID(string id)
        {
            return entities.Find(entity => entity.ID.Equals(id));
        }
    }
}
