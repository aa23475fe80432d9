/*
 * String helpers that tolerate null. Here "empty" means null or whitespace only, so "  " counts as
 * empty.
 */
using System.Text;

namespace Quanevio
{
    public class StringUtils
    {
        public static bool IsEmpty(string str)
        {
            return str == null || str.Trim().Equals("");
        }

        public static bool IsNotEmpty(string str)
        {
            return str != null && !str.Trim().Equals("");
        }

        public static bool IsEmpty(StringBuilder str)
        {
            return str == null || str.ToString().Trim().Equals("");
        }

        /// <summary>
        /// Returns true when both are the same reference or both are null, and false when only one
        /// is null. Otherwise it compares the contents ordinally.
        /// </summary>
        public static bool Equals(string cs1, string cs2)
        {
            if (cs1 == cs2) {
                return true;
            }
            if (cs1 == null || cs2 == null) {
                return false;
            }

            return cs1.Equals(cs2);
        }

        public static string ReplaceFirst(string text, string search, string replace)
        {
            // Only the first match is replaced: ReplaceFirst("a-b-c", "-", "+") gives "a+b-c".
            // With no match, the text is returned unchanged.
            var index = text.IndexOf(search);
            if (index < 0) {
                return text;
            }
            return text.Substring(0, index) + replace + text.Substring(index + search.Length);
        }

        public static string FirstLetterToLower(string str)
        {
            if (str == null) {
                return null;
            }
            // Only the first character is lowered, so "PageSize" becomes "pageSize". Strings of
            // length 0 or 1 are lowered whole. The resolver relies on this to match the names
            // recorded in InitialisedFields.
            return (str.Length > 1)
                ? char.ToLower(str[0]) + str.Substring(1)
                : str.ToLower();
        }

    }
}
