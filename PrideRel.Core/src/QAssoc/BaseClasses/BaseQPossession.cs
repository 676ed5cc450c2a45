namespace PrideRel.Core.QAssoc.BaseClasses
{
    /// <summary>
    /// A quality held at a level.
    /// </summary>
    public abstract class BaseQPossession : Entity
    {
        #region Properties

        public virtual Quality AssociatedQuality { get; set; }
        public virtual int Level { get; set; }

        #endregion
    }
}
