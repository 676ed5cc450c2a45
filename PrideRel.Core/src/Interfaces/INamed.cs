namespace PrideRel.Core.Interfaces
{
    /// <summary>
    /// An entity that can be looked up by its name.
    /// </summary>
    public interface INamed
    {
        string Name { get; }
    }
}
