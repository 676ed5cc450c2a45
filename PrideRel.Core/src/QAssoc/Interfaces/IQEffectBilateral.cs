namespace PrideRel.Core.QAssoc.Interfaces
{
    /// <summary>
    /// An effect enacted between two characters.
    /// </summary>
    public interface IQEffectBilateral : IQEffect
    {
    }
}
