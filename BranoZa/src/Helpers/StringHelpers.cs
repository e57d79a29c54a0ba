/*
 * Static text helpers: one swaps two Arabic letters for their Persian forms, and the other maps an
 * icon name to a value from one of three icon enums.
 */
using BranoZa.cheetahicons;
using System;
using Unicons;
namespace BranoZa.Helpers
{
    public static class StringHelpers
    {
        /// <summary>
        /// Replaces Arabic chars with Persian ones
        /// </summary>
        /// <param name="givenText"></param>
        /// <returns></returns>
        public static string ArabicCharToPersianChar(string givenText)
        {
            return givenText.Replace("ك", "ک").Replace("ي", "ی");
        }

        /// <summary>
        /// CheetahIcons is checked first, then UniconsSolidEnum, then UniconsLineEnum, so the first
        /// enum with a matching member name decides the result, and Enum.IsDefined matches names
        /// case-sensitively; a name found in none is returned as given, and null gives an empty
        /// string.
        /// </summary>
        public static string IconExistence(string givenIconName)
        {
            if (givenIconName == null) return "";
            var result = givenIconName;
            var getFinalResult = result;
            if (Enum.IsDefined(typeof(CheetahIcons), result))
                getFinalResult = ((char)Enum.Parse(typeof(CheetahIcons), result)).ToString();
            else if (Enum.IsDefined(typeof(UniconsSolidEnum), result))
                getFinalResult = ((char)Enum.Parse(typeof(UniconsSolidEnum), result)).ToString();
            else if (Enum.IsDefined(typeof(UniconsLineEnum), result))
                getFinalResult = ((char)Enum.Parse(typeof(UniconsLineEnum), result)).ToString();
            return getFinalResult;
        }
    }
}
