/*
 * Builds the message shown after a successful attack. It picks one of ten texts about the defender
 * at random and always uses the same image, tooltip and script.
 */
using System;
using PrideRel.Core.Enums;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class AttackSuccessMessage : CoreMessage
    {
        public AttackSuccessMessage(Character defender)
        {
            // Next(1, 11) returns 1 to 10, since the upper bound is exclusive, so every case can
            // be chosen and _message is always assigned.
            Random r = new Random();
            switch (r.Next(1, 11))
            {
                case 1:
                    _message = "You have murdered " + defender.Name +
                               " with style and distinction. Well done.";
                    break;
                case 2:
                    _message = defender.Name + " spotted you at the last second, but too late!";
                    break;
                case 3:
                    _message = "You stepped from the shadows and did something appalling to " + defender.Name +
                               ". Well done.";
                    break;
                case 4:
                    _message = "Your attack on " + defender.Name +
                               " succeeded. There are some distressing screams, but only briefly.";
                    break;
                case 5:
                    _message = "There was no hiding place for " + defender.Name + "! Your attack was inescapable!";
                    break;
                case 6:
                    // Texts 6 and 8 also use the defender's object pronoun from DescriptiveText.
                    _message = defender.Name + " evaded your knife. So you shot " +
                               DescriptiveText.ObjectPronoun(defender.Gender) +
                               "! And the peanut gallery can stop complaining. Strictly speaking, it's within the rules.";
                    break;
                case 7:
                    _message = defender.Name + " tripped and fell on your knife. Silly thing.";
                    break;
                case 8:
                    _message = defender.Name + " scurried like a rat! But you were everywhere! You have defeated " +
                               DescriptiveText.ObjectPronoun(defender.Gender) + " handily.";
                    break;
                case 9:
                    _message = "Murder most foul. If also most elegant. At " + defender.Name + "'s expense";
                    break;
                case 10:
                    _message = "Let us drink a toast to the memory of " + defender.Name +
                               ", who knew no better than to tangle with you.";
                    break;
            }

            // Image, tooltip and script are the same whichever text was chosen.
            Image = "knifeting";
            ImageTooltip = "You are cunning, and ferocious. Well done.";
            // This script text travels with the message for whatever displays it.
            Script = " decrementRemainingActions();";
        }
    }
}
