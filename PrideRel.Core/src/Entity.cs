namespace PrideRel.Core
{
    /// <summary>
    /// Base of every entity: identity is its Id.
    /// </summary>
    public abstract class Entity
    {
        #region Properties

        public virtual int Id { get; set; }

        #endregion
    }
}
