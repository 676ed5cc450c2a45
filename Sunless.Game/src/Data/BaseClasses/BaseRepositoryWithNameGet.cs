using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Interfaces;

namespace Sunless.Game.Data.BaseClasses
{
    /// <summary>
    /// A collection whose entities can also be found by name.
    /// </summary>
    public abstract class BaseRepositoryWithNameGet<T> : BaseS3CollectionRepository<T> where T : Entity, INamed
    {
        public T Get(string name)
        {
            return Entities.Values.FirstOrDefault(x => x.Name == name);
        }
    }
}
