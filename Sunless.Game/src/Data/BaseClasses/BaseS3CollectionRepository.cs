using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using PrideRel.Core;
using Sunless.Game.Data.SNRepositories;

namespace Sunless.Game.Data.BaseClasses
{
    /// <summary>
    /// A collection of entities stored as one JSON array, at
    /// &lt;content folder&gt;/&lt;StoragePath&gt;/&lt;Slug&gt;.json.
    /// </summary>
    public abstract class BaseS3CollectionRepository<T> where T : Entity
    {
        private static readonly JsonSerializerSettings SerializerSettings =
            new JsonSerializerSettings {DefaultValueHandling = DefaultValueHandling.Ignore, Formatting = Formatting.Indented};

        protected BaseS3CollectionRepository()
        {
            Entities = new Dictionary<int, T>();
        }

        protected abstract string Slug { get; }

        protected abstract string StoragePath { get; }

        /// <summary>
        /// The loaded entities, by Id.
        /// </summary>
        public IDictionary<int, T> Entities { get; private set; }

        private string FilePath
        {
            get { return Path.Combine(RepositoryManager.Instance.ContentFolder, StoragePath, Slug + ".json"); }
        }

        /// <summary>
        /// Turns an entity into the form it is stored in.
        /// </summary>
        protected virtual T Dehydrate(T entity)
        {
            return entity;
        }

        /// <summary>
        /// Turns a stored entity back into the form the game uses.
        /// </summary>
        protected virtual T Hydrate(T entity)
        {
            return entity;
        }

        public T Get(int id)
        {
            T entity;
            Entities.TryGetValue(id, out entity);
            return entity;
        }

        public void Load()
        {
            var stored = JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(FilePath));
            Entities = stored.Select(Hydrate).ToDictionary(x => x.Id);
        }

        /// <summary>
        /// Writes every entity in its stored form; those in memory stay hydrated.
        /// </summary>
        public void Save()
        {
            var json = JsonConvert.SerializeObject(Entities.Values.Select(Dehydrate).ToList(), SerializerSettings);
            foreach (var entity in Entities.Values)
                Hydrate(entity);
            File.WriteAllText(FilePath, json);
        }
    }
}
