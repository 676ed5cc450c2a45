/*
 * Where a quality may be held; Unspecified, the 0 value, is the default.
 */
namespace PrideRel.Core.Enums
{
    public enum QualityAllowedOn
    {
        Unspecified,
        Character,
        User
    }
}
