using System.Collections.Generic;
using Petabridge.Cmd.Validation;

namespace Petabridge.Cmd
{
    /// <summary>
    /// Results of updating a <see cref="CommandPaletteHandler"/> with a string.
    /// </summary>
    public sealed class ParseResult
    {
        public ParseResult(bool success, IEnumerable<ValidationError> parseErrors,
            Command result) : this(success, parseErrors, result, ParseResult.Empty)
        {
        }

        internal ParseResult(bool success, IEnumerable<ValidationError> parseErrors, Command result, 
            LinkedList<ParsePart> parts)
        {
            Success = success;
            ParseErrors = parseErrors;
            Result = result;
            Parts = parts;
        }

        /// <summary>
        /// Flag indicating whether or not the attempt to parse the parameter was successful
        /// </summary>
        public bool Success { get; }

        /// <summary>
        /// If <see cref="Success"/> is <c>false</c>, this will provide a list of all of the possible
        /// parse errors encountered by the <see cref="CommandPaletteHandler"/>.
        /// </summary>
        public IEnumerable<ValidationError> ParseErrors { get; }

        /// <summary>
        /// Normalized requests sent to the command palette.
        /// </summary>
        public Command Result { get; }

        /// <summary>
        /// Organized parts of the command and arguments for syntax highligting
        /// </summary>
        internal LinkedList<ParsePart> Parts { get; }

        internal static readonly LinkedList<ParsePart> Empty = new LinkedList<ParsePart>();
    }
}
