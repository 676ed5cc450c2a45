/*
 * Declares two visibility values, Public as 0 and Private as 1.
 */
namespace PrideRel.Core
{
    public enum AccessCodeVisibility
    {
        Public,
        Private
    }
}
