using System.Collections.Generic;

namespace Petabridge.Cmd.Common
{
    public sealed class ParsedArguments
    {
        /// <summary>
        ///     Default instance - <see cref="ParsedArguments" /> can never be <c>null</c>, this is returned instead.
        /// </summary>
        public static readonly ParsedArguments Empty = new ParsedArguments(new Dictionary<string, IReadOnlyList<string>>());

        internal static readonly IReadOnlyList<string> EmptyArgs = new List<string>();

        public ParsedArguments(IReadOnlyDictionary<string, IReadOnlyList<string>> allArguments)
        {
            AllArguments = allArguments;
        }

        public IReadOnlyDictionary<string, IReadOnlyList<string>> AllArguments { get; }

        /// <summary>
        ///     Determines if an argument was provided for a given user command.
        /// </summary>
        public bool IsArgumentSet(string argumentName)
        {
            return AllArguments.ContainsKey(argumentName);
        }

        /// <summary>
        ///     Retrieve values for a given argument.
        /// </summary>
        public IReadOnlyList<string> ArgumentValues(string argumentName)
        {
            if (IsArgumentSet(argumentName))
                return AllArguments[argumentName];
            return EmptyArgs;
        }
    }
}
