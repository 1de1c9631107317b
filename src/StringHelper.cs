/*
 * String helpers: the text between two markers, and the Left, Right and Split(string) that
 * net48's string lacks.
 */
using System;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>The text between start and the first end after it; an empty start means from the beginning.</summary>
        public static string GetBetween(string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string Left(this string text, int length)
        {
            return text.Substring(0, Math.Min(length, text.Length));
        }

        public static string Right(this string text, int length)
        {
            return text.Substring(Math.Max(0, text.Length - length));
        }

        public static string[] Split(this string text, string separator)
        {
            return text.Split(new[] { separator }, StringSplitOptions.None);
        }
    }
}
