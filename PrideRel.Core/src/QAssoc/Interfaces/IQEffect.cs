namespace PrideRel.Core.QAssoc.Interfaces
{
    /// <summary>
    /// What every quality effect has: a change by Level, or a set to exactly SetToExactly, applied
    /// only while the possessor's level lies within OnlyIfAtLeast..OnlyIfNoMoreThan.
    /// </summary>
    public interface IQEffect
    {
        Quality AssociatedQuality { get; set; }
        int Level { get; set; }
        int? SetToExactly { get; set; }
        int? OnlyIfAtLeast { get; set; }
        int? OnlyIfNoMoreThan { get; set; }
    }
}
