namespace PrideRel.Core.GameEntities.Geography
{
    /// <summary>
    /// A way that something met at sea behaves.
    /// </summary>
    public class EntityBehaviour : Entity
    {
        #region Properties

        public virtual string Name { get; set; }

        #endregion
    }
}
