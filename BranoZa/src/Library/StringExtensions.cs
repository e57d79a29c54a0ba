/*
 * Swaps the ten digits between the ASCII and Persian forms by their position in PersianDigits, one
 * character at a time. GetGregorian in DateTimes calls ToEnglishString so that int.Parse can read
 * Persian-digit dates.
 */
namespace BranoZa.Library
{
    /// <summary>
    /// Digits between Persian and Latin; every other character is kept.
    /// </summary>
    public static class StringExtensions
    {
        private const string PersianDigits = "۰۱۲۳۴۵۶۷۸۹";

        public static string ToPersianString(this string text)
        {
            var chars = text.ToCharArray();
            for (var i = 0; i < chars.Length; i++)
                if (chars[i] >= '0' && chars[i] <= '9') chars[i] = PersianDigits[chars[i] - '0'];
            return new string(chars);
        }

        public static string ToEnglishString(this string text)
        {
            var chars = text.ToCharArray();
            for (var i = 0; i < chars.Length; i++)
            {
                // IndexOf gives -1 for any other character, which is then left unchanged.
                var digit = PersianDigits.IndexOf(chars[i]);
                if (digit >= 0) chars[i] = (char)('0' + digit);
            }
            return new string(chars);
        }
    }
}
