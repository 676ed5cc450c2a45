/*
 * Genre values; NotYetSpecified is 0 and so is the default when unset.
 */
namespace PrideRel.Core.Enums
{
    public enum Genre
    {
        NotYetSpecified,
        SF,
        PostApocalyptic,
        YouCantLabelMe,
        Fantasy,
        Horror,
        Historical
    }
}
