/*
 * Privilege values numbered 0 to 3, with None lowest and Owner highest.
 */
namespace PrideRel.Core
{
    public enum PrivilegeLevel
    {
        None,
        Player,
        Editor,
        Owner
    }
}
