/*
 * Splits command input into tokens separated by whitespace, where a quoted run in single or double
 * quotes stays one token even if it contains spaces. Characters outside any match, such as a lone
 * unclosed double quote, are dropped.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Petabridge.Cmd.Util
{
    /// <summary>
    /// Regular expression taken from http://stackoverflow.com/a/2817305
    /// Needed to help us properly tokenize IPs containing quotes.
    /// </summary>
    internal static class Tokenizer
    {
        private static readonly Regex Regex = new Regex("((?<match>\"[^\"]*\")|(?<match>'[^']*'))|(?<match>[^\\s\"]+)", RegexOptions.Compiled);
        public static string[] Tokenize(string raw)
        {
            // Strips every leading and trailing quote of either kind. For example, connect "my
            // host:9110" gives connect and my host:9110.
            return Regex.Matches(raw).Cast<Match>().Select(x=>x.Groups["match"].Value.TrimStart('\'','"').TrimEnd('\'','"')).ToArray();
        }

        public static string[] TokenizePreserveQuotes(string raw)
        {
            return Regex.Matches(raw).Cast<Match>().Select(x => x.Groups["match"].Value).ToArray();
        }
    }
}
