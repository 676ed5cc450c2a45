using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    /// <summary>
    /// A quality held by a character; with a RelatedCharacter it is a relationship quality held
    /// toward that character.
    /// </summary>
    public class CharacterQPossession : BaseQPossession
    {
        #region Properties

        public virtual Character RelatedCharacter { get; set; }

        #endregion
    }
}
