/*
 * Formats an amount in pence as text: a long form in pennies and Echoes, and a short decimal form.
 */
using System;

namespace PrideRel.Core.Utility
{
    public class MoneyDescription
    {
        public static string LongFormatAsEchoes(int dosh)
        {
            string result;

            // Below 100 only pence are shown: 1 gives "1 penny" and 99 gives "99 pence". Negative
            // amounts also take this branch.
            if (dosh < 100)
            {
                if (dosh == 1)
                    result = dosh + " penny";
                else
                    result = dosh + " pence";
            }
            else
            {
                // 250 splits into 2 Echoes and 50 pence, giving "2 Echoes, 50 pence". An exact 100
                // gives "1 Echo" with no pence part.
                int echoesInt = dosh / 100;
                double excessPence = dosh - (echoesInt * 100);

                if (echoesInt == 1)
                    result = "1 Echo";
                else if (echoesInt > 1)
                    result = echoesInt + " Echoes";
                else
                    result = "";

                if (excessPence > 0)
                    result = result + ", " + excessPence + " pence";
            }

            return result;
        }

        public static string ShortFormatAsEchoes (int dosh){
            // The amount is divided by 100 and printed with two decimals, so 250 gives "2.50" and
            // 5 gives "0.05".
            double echoes = Math.Round((double)dosh / 100, 2);
            return String.Format("{0:0.00}", echoes);
        }
    }
}
