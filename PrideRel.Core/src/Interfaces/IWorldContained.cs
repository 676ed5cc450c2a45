/*
 * Anything that reports, through a read-only property, the World it belongs to.
 */
namespace PrideRel.Core.Interfaces
{
    public interface IWorldContained
    {
        World World { get; }
    }
}
