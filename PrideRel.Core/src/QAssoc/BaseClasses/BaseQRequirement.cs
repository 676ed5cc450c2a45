namespace PrideRel.Core.QAssoc.BaseClasses
{
    /// <summary>
    /// A quality level needed between MinLevel and MaxLevel; either bound may be unset.
    /// </summary>
    public class BaseQRequirement : Entity
    {
        #region Properties

        public virtual Quality AssociatedQuality { get; set; }
        public virtual int? MinLevel { get; set; }
        public virtual int? MaxLevel { get; set; }
        public virtual bool VisibleWhenRequirementFailed { get; set; }

        #endregion
    }
}
