/*
 * Keeps entities in a list and writes the whole list as indented JSON to a file under Unity's
 * persistent data path after each Save, Update and Delete. The list starts empty and the file is
 * never read back here, so GetAll and GetByID see only this instance's additions.
 */
using Newtonsoft.Json;
using Shared.DDDUtils;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Shared.Infrastructure
{
    public abstract class FileRepository<E, I> : IRepository<E, I>
        where E : Entity<I>
        where I : EntityID
    {
        //Atributos
        protected List<E> entities;
        private readonly string filePath;
        //Constructores
        protected FileRepository(string fileName)
        {
            this.filePath = Path.Combine(Application.persistentDataPath, fileName);
            this.entities = new List<E>();
        }

        public virtual void Save(E entity)
        {
            this.entities.Add(entity);
            SaveChanges();
        }

        public void Update(E entity)
        {
            // FindIndex gives -1 when no entity has that ID, and indexing with -1 throws
            // ArgumentOutOfRangeException, so the ID must already be stored.
            this.entities[this.entities.FindIndex(e => e.ID.Equals(entity.ID))] = entity;
            SaveChanges();
        }

        public void Delete(E entity)
        {
            this.entities.RemoveAll(e => e.ID.Equals(entity.ID));
            SaveChanges();
        }

        public IEnumerable<E> GetAll()
        {
            return this.entities;
        }

        public E GetByID(I id)
        {
            return this.entities.Find(e => e.ID.Equals(id));
        }

        protected void SaveChanges()
        {
            File.WriteAllText(this.filePath, JsonConvert.SerializeObject(this.entities, Formatting.Indented));
        }
    }
}
