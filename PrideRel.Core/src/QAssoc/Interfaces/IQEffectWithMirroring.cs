namespace PrideRel.Core.QAssoc.Interfaces
{
    /// <summary>
    /// A bilateral effect that, when Mirroring, moves the quality from one character to the other.
    /// </summary>
    public interface IQEffectWithMirroring : IQEffectBilateral
    {
        bool Mirroring { get; set; }
        string SetToExactlyAdvanced { get; set; }
        string ChangeByAdvanced { get; set; }
        string CompletionMessage { get; set; }
        int? TargetLevel { get; set; }
    }
}
