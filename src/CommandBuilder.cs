/*
 * Accumulates a module, a command name and ordered name/value argument pairs, then produces a
 * Command from them. The builder can be reused, and each Build reflects everything added so far.
 */
using System;
using System.Collections.Generic;

namespace Petabridge.Cmd
{
    /// <summary>
    /// Used to build configure <see cref="Command"/> instances
    /// </summary>
    public sealed class CommandBuilder
    {
        /// <summary>
        /// Pairs keep insertion order and duplicates are kept; whether a repeated switch is allowed
        /// is decided by the validator, not here.
        /// </summary>
        private readonly List<Tuple<string, string>> _arguments = new List<Tuple<string, string>>();
        private string _command;
        private string _module;

        public Command Build()
        {
            return new Command(_module, _command, _arguments);
        }

        public CommandBuilder WithModule(string moduleName)
        {
            _module = moduleName;
            return this;
        }

        public CommandBuilder WithCommand(string commandName)
        {
            _command = commandName;
            return this;
        }

        public CommandBuilder WithArgument(string argumentName, string argumentValue)
        {
            _arguments.Add(Tuple.Create(argumentName, argumentValue));
            return this;
        }

        /// <summary>
        /// Happens only if the <see cref="ArgumentDefinitionBuilder.TreatAsFlag"/> option
        /// was set to <c>true</c>
        /// </summary>
        public CommandBuilder WithFlag(string flagName)
        {
            // Records the flag with an empty value, which is the value validation expects for flag
            // arguments.
            return WithArgument(flagName, string.Empty);
        }
    }
}
