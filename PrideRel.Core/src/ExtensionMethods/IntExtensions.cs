/*
 * Small int helpers: repeat an action a given number of times, and test whether a value lies in an
 * inclusive range.
 */
using System;

namespace PrideRel.Core.ExtensionMethods
{
    public static class IntExtensions
    {
        public static void Times(this int count, Action<int> block)
        {
            // The action receives indexes 0 to count−1. A count of zero or less runs nothing.
            for (int i = 0; i < count; i++)
            {
                block(i);
            }
        }

        public static bool Between(this int item, int lower, int higher)
        {
            // Both bounds are inclusive, so 10.Between(0, 10) is true. If lower is greater than
            // higher, the result is always false.
            return (item >= lower && item <= higher);
        }
    }
}
