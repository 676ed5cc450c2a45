using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc.BaseClasses
{
    /// <summary>
    /// A change to one quality. The advanced values, the completion message and the target level
    /// are carried with the effect, not evaluated.
    /// </summary>
    public class BaseQEffect : Entity, IQEffect
    {
        #region Properties

        public virtual Quality AssociatedQuality { get; set; }
        public virtual int Level { get; set; }
        public virtual int? SetToExactly { get; set; }
        public virtual int? OnlyIfAtLeast { get; set; }
        public virtual int? OnlyIfNoMoreThan { get; set; }
        public virtual string SetToExactlyAdvanced { get; set; }
        public virtual string ChangeByAdvanced { get; set; }
        public virtual string CompletionMessage { get; set; }
        public virtual int? TargetLevel { get; set; }

        #endregion
    }
}
