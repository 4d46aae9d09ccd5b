/*
 * Lays out help text in fixed-width columns: 20 characters for the name and 60 for the
 * description, or 20, 10 and 50 when a switches column is added. Each column is word-wrapped into
 * lines and padded to its width. Row i joins line i of every column, and a column with fewer lines
 * gets blanks. The rows are joined with newlines and there is no trailing newline.
 */
using System;
using System.Linq;

namespace Petabridge.Cmd.Util
{
    /// <summary>
    /// Eliminates a dependency on a 3rd party library
    /// </summary>
    internal static class ConsoleExtensions
    {
        public static string BuildTwoPartCmdHelpLine(string cmdName, string description)
        {
            // The text must not be null, because WrapToWidth calls Split on it. An empty string
            // still yields one blank padded line.
            var cmdNameLines = cmdName.WrapToWidth(20).PadRightBy(20);
            var descriptionLines = description.WrapToWidth(60).PadRightBy(60);

            // The row count is the tallest column. A 3-line description next to a 1-line name
            // gives 3 rows, and the last 2 rows get a 20-space name cell.
            var lineCount = new[] { cmdNameLines.Length, descriptionLines.Length }.Max();
            var lines = new string[lineCount];
            for (int i = 0; i < lineCount; i++)
                lines[i] = string.Join("",
                    cmdNameLines.TryGetValueAtIndex(i, EmptyPadding(20)),
                    descriptionLines.TryGetValueAtIndex(i, EmptyPadding(60)));
            return string.Join(Environment.NewLine, lines);
        }


        /// <summary>
        /// Works the same way as the two-column layout, with a 10-wide switches column inserted
        /// between the name and the description.
        /// </summary>
        public static string BuildThreePartCmdHelpLine(string cmdName, string switches, string description)
        {
            var cmdNameLines = cmdName.WrapToWidth(20).PadRightBy(20);
            var switchesLines = switches.WrapToWidth(10).PadRightBy(10);
            var descriptionLines = description.WrapToWidth(50).PadRightBy(50);

            var lineCount = new[] { cmdNameLines.Length, switchesLines.Length, descriptionLines.Length }.Max();
            var lines = new string[lineCount];
            for (int i = 0; i < lineCount; i++)
                lines[i] = string.Join("",
                    cmdNameLines.TryGetValueAtIndex(i, EmptyPadding(20)),
                    switchesLines.TryGetValueAtIndex(i, EmptyPadding(10)),
                    descriptionLines.TryGetValueAtIndex(i, EmptyPadding(50)));
            return string.Join(Environment.NewLine, lines);
        }

        private static string TryGetValueAtIndex(this string[] strArray, int index, string instead)
        {
            if (index < strArray.Length)
                return strArray[index];

            return instead;
        }

        private static string EmptyPadding(int width)
        {
            return string.Join("", Enumerable.Repeat(" ", width));
        }

        /// <summary>
        /// Greedy wrap on single spaces only. The first word always starts the first line, and each
        /// later word is either appended after a space or starts a new line.
        /// </summary>
        private static string[] WrapToWidth(this string text, int totalWidth)
        {
            var words = text.Split(' ');

            return words.Skip(1).Aggregate(words.Take(1).ToList(), (lines, word) =>
            {
                var last = lines.Last();
                // A word is appended only while last + word stays under totalWidth - 1, so a
                // joined line is at most totalWidth - 1 characters. At width 20, a 12-character
                // line plus a 7-character word gives 19, which is not below 19, so the word moves
                // to a new line. A single word longer than the width stays whole and widens that
                // row.
                if (last.Length + word.Length >= totalWidth - 1)
                    lines.Add(word);
                else
                    lines[lines.Count - 1] += " " + word;
                return lines;
            }).ToArray();
        }

        /// <summary>
        /// PadRight only adds spaces and never cuts text, so a line that is already wider keeps its
        /// length.
        /// </summary>
        private static string[] PadRightBy(this string[] textArray, int padding)
        {
            var result = new string[textArray.Length];
            for (int i = 0; i < textArray.Length; i++)
            {
                result[i] = textArray[i].PadRight(padding);
            }
            return result;
        }
    }
}
