/*
 * A string extension that strips a suffix repeatedly, e.g. "a.txt.txt" without ".txt" gives "a".
 */
namespace SYVOVEL._03Zusatzklassen
{
    public static class String_Helper
    {
        public static string TrimEnd(this string target, string trimString)
        {
            // EndsWith of an empty string is always true, so this guard prevents an endless loop.
            if (string.IsNullOrEmpty(trimString)) return target;
            string result = target;
            while (result.EndsWith(trimString))
                result = result.Substring(0, result.Length - trimString.Length);
            return result;
        }
    }
}
