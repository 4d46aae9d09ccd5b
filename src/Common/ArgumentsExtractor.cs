using System;
using System.Collections.Generic;

namespace Petabridge.Cmd.Common
{
    public static class ArgumentsExtractor
    {
        /// <summary>
        ///     Converts a single <see cref="Command" /> instance into a collection of <see cref="CommandArgument" />s
        ///     as defined by an input <see cref="CommandDefinition" />.
        /// </summary>
        public static ParsedArguments ExtractArgs(this CommandDefinition definition, Command cmd)
        {
            var result = new Dictionary<string, IReadOnlyList<string>>();
            foreach (var kvp in definition.ArgumentsByName)
            {
                var values = new List<string>();
                var isFlag = false;
                foreach (var c in cmd.Arguments)
                    if (kvp.Value.Switch.Contains(c.Item1) && !kvp.Value.IsFlag)
                        values.Add(c.Item2);
                    else if (kvp.Value.Switch.Contains(c.Item1)) isFlag = true;

                if (isFlag || values.Count > 0)
                    result[kvp.Key] = values;
            }

            return new ParsedArguments(result);
        }
    }
}
