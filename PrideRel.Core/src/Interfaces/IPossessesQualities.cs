using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.Interfaces
{
    /// <summary>
    /// Anything that holds qualities at levels and can have quality effects enacted on it.
    /// </summary>
    public interface IPossessesQualities
    {
        int GetEffectiveQualityLevel(Quality q);
        bool HasQualityAtLevelOrLower(Quality q, int level);
        bool HasQualityAtLevelOrHigher(Quality q, int level);
        CoreMessage EnactQEffect(IQEffect effect);
    }
}
