/*
 * Three gender values; Character holds one as nullable, so unset is null.
 */
namespace PrideRel.Core.Enums
{
    public enum Gender
    {
        Gentleman,
        Lady,
        Indistinct
    }
}
