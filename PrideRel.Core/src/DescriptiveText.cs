/*
 * Static helpers that turn a nullable Gender into English words for story text: descriptions,
 * pronouns, opposite-gender forms and titles. Each method switches on the three named genders.
 * Null or any other value falls to a default that returns a visible sentence instead of throwing,
 * so text still renders when gender is missing.
 */
using PrideRel.Core.Enums;

namespace PrideRel.Core
{
    public class DescriptiveText
    {
        /// <summary>
        /// Returns a noun phrase such as "lady"; Indistinct gets a longer humorous phrase.
        /// </summary>
        public static string GenderDescription(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "gentleman";
                case Gender.Lady:
                    return "lady";
                case Gender.Indistinct:
                    return "individual of mysterious and indistinct gender";
                default:
                    return "of some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// The shorter form, for example "man" or "woman".
        /// </summary>
        public static string GenderDescriptionSimple(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "man";
                case Gender.Lady:
                    return "woman";
                case Gender.Indistinct:
                    return "...whatever you are";
                default:
                    return "some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Returns the subject pronoun of the other gender: Gentleman gives "she", Lady gives "he".
        /// Indistinct has no opposite and maps to "they".
        /// </summary>
        public static string OppositeGenderPronoun(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "she";
                case Gender.Lady:
                    return "he";
                case Gender.Indistinct:
                    return "they";
                default:
                    return "of some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Returns the object pronoun of the given gender itself; AttackSuccessMessage uses it to
        /// refer to the defender.
        /// </summary>
        public static string ObjectPronoun(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "him";
                case Gender.Lady:
                    return "her";
                case Gender.Indistinct:
                    return "them";
                default:
                    return "of some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Object pronoun of the other gender; Indistinct again maps to "them".
        /// </summary>
        public static string OppositeGenderObjectPronoun(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "her";
                case Gender.Lady:
                    return "him";
                case Gender.Indistinct:
                    return "them";
                default:
                    return "of some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Possessive of the other gender, for example Lady gives "his".
        /// </summary>
        public static string OppositeGenderPossessive(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "her";
                case Gender.Lady:
                    return "his";
                case Gender.Indistinct:
                    return "their";
                default:
                    return "of some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Form of address; for a null gender the default returns an apology sentence in place of a
        /// title.
        /// </summary>
        public static string GenderTitle(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "Sir";
                case Gender.Lady:
                    return "Madam";
                case Gender.Indistinct:
                    return "ah, Si-, er, Mad-, er, yes";
                default:
                    return "I don't know what to call you. Something is wrong here. ";
            }
        }
    }
}
