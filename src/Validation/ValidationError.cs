/*
 * Holds one failed check of a typed command as read-only fields: the module, command, argument and
 * value involved, a message, and an optional hint that points the user to help. Each static
 * factory fills only the fields that fit its kind of failure and leaves the rest null. Each one
 * builds the message and the hint from the same module and command names, so both refer to the
 * same command. ToString returns only the message, so printing an error shows the text without the
 * hint.
 */
namespace Petabridge.Cmd.Validation
{
    /// <summary>
    ///     Defines a validation error for a command
    /// </summary>
    public sealed class ValidationError
    {
        /// <summary>
        /// Nothing is checked here, so any field may be null. helpInfo stays null unless it is
        /// passed.
        /// </summary>
        public ValidationError(string module, string command, string argument, string value, string errorMessage, string helpInfo = null)
        {
            Command = command;
            Argument = argument;
            Value = value;
            ErrorMessage = errorMessage;
            Module = module;
            HelpInfo = helpInfo;
        }

        public string Module { get; }

        public string Command { get; }

        public string Argument { get; }

        public string Value { get; }

        public string ErrorMessage { get; }

        public string HelpInfo { get; }

        /// <summary>
        /// A single shared instance for empty input. Module and command hold "N/A" rather than
        /// null, and argument and value are null.
        /// </summary>
        public static readonly ValidationError NullCmd = new ValidationError("N/A", "N/A", null, null,
            "No command given.", "type 'petabridge.cmd help' for more information");

        /// <summary>
        /// The Module field gets the expected name, and the name actually found appears only in the
        /// message. For example, expected "cluster" and found "foo" gives "Expected module name
        /// [cluster], but found [foo]."
        /// </summary>
        public static ValidationError UnknownModule(string expectedModuleName, string actualModuleName)
        {
            return new ValidationError(expectedModuleName, null, null, null, $"Expected module name [{expectedModuleName}], but found [{actualModuleName}].", $"type 'help' for a list of available modules.");
        }

        public static ValidationError UnknownCommand(string moduleName, string commandName)
        {
            // The hint names the module, so "help cluster" lists the commands that the user could
            // have meant.
            return new ValidationError(moduleName, commandName, null, null, $"Unknown command [{commandName}] for module [{moduleName}].", $"type 'help {moduleName}' for a list of available commands.");
        }

        public static ValidationError UnknownArgument(string moduleName, string commandName, string argumentName)
        {
            // Here and in the factories below, the hint points to the help for the full "module
            // command" pair rather than the module alone.
            return new ValidationError(moduleName, commandName, argumentName, null, $"Unknown argument [{argumentName}] for command [{moduleName} {commandName}].", $"type 'help {moduleName} {commandName}' for more information.");
        }

        public static ValidationError MissingArgumentValue(string moduleName, string commandName, string argumentName)
        {
            return new ValidationError(moduleName, commandName, argumentName, null, $"Missing value for argument [{argumentName}] for command [{moduleName} {commandName}].", $"type 'help {moduleName} {commandName}' for more information.");
        }

        public static ValidationError UnexpectedFlagValue(string moduleName, string commandName, string argumentName, string value)
        {
            return new ValidationError(moduleName, commandName, argumentName, value, $"Unexpected value [{value}] found for flag [{argumentName}] for command [{moduleName} {commandName}].", $"type 'help {moduleName} {commandName}' for more information.");
        }

        public static ValidationError MissingRequiredArgument(string moduleName, string commandName, string argumentName)
        {
            return new ValidationError(moduleName, commandName, argumentName, null, $"Missing required arguments [{argumentName}] for command [{moduleName} {commandName}].", $"type 'help {moduleName} {commandName}' for more information.");
        }

        public static ValidationError IllegalDuplicateArgument(string moduleName, string commandName, string argumentName)
        {
            return new ValidationError(moduleName, commandName, argumentName, null, $"Saw more than 1 value for argument [{argumentName}] for command [{moduleName} {commandName}], which is not allowed for [{argumentName}].", $"type 'help {moduleName} {commandName}' for more information.");
        }

        /// <summary>
        /// Returns only ErrorMessage, so HelpInfo must be read separately to show the hint.
        /// </summary>
        public override string ToString()
        {
            return ErrorMessage;
        }
    }
}
