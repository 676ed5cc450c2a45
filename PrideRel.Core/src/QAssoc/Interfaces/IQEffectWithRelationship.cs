namespace PrideRel.Core.QAssoc.Interfaces
{
    /// <summary>
    /// A bilateral effect that changes how one character stands toward the other.
    /// </summary>
    public interface IQEffectWithRelationship : IQEffectBilateral
    {
    }
}
