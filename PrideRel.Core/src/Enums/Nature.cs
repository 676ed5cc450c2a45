/*
 * Nature values for a quality; Unspecified is 0, the default.
 */
namespace PrideRel.Core.Enums
{
    public enum Nature
    {
        Unspecified,
        Status,
        Thing
    }
}
