/*
 * Quality category values; Unspecified is 0, so it is the default.
 */
namespace PrideRel.Core.Enums
{
    public enum Category
    {
        Unspecified,
        Accomplishment,
        Progress
    }
}
