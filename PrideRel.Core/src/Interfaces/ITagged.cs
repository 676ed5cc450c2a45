/*
 * Anything exposing a read-only string Tag, whose contents implementers decide.
 */
namespace PrideRel.Core.Interfaces
{
    public interface ITagged
    {
        string Tag { get; }
    }
}
