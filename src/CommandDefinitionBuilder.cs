/*
 * Gathers a command's name, description and arguments, configuring each argument through a
 * callback on a fresh ArgumentDefinitionBuilder. At Build it rejects any switch claimed by two
 * arguments before creating the CommandDefinition, whose constructor then checks the name and
 * description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Petabridge.Cmd
{
    /// <summary>
    /// Used for building specialized commands in a
    /// <see cref="CommandPaletteHandler"/>'s internal command
    /// list.
    /// </summary>
    public sealed class CommandDefinitionBuilder
    {
        private readonly List<CommandArgument> _arguments = new List<CommandArgument>();
        private string _commandName;
        private string _description;

        public CommandDefinitionBuilder WithName(string name)
        {
            _commandName = name;
            return this;
        }

        public CommandDefinitionBuilder WithDescription(string description)
        {
            _description = description;
            return this;
        }

        public CommandDefinitionBuilder WithArgument(Action<ArgumentDefinitionBuilder> b)
        {
            var builder = new ArgumentDefinitionBuilder();
            // The argument is built as soon as the callback returns, and arguments keep the order
            // in which WithArgument was called.
            b(builder);

            _arguments.Add(builder.Build());
            return this;
        }

        public CommandDefinition Build()
        {
            //Check to see if we have any command switch overlap
            for (int i = _arguments.Count - 1; i > 0; i--)
            for (int j = 0; j < i; j++)
            {
                // The two loops visit every unordered pair once: with three arguments they compare
                // (2,0), (2,1) and (1,0), so a clash names the lower-index argument first.
                var outer = _arguments[i];
                var inner = _arguments[j];
                var overlap = inner.Switch.Overlap(outer.Switch).ToList();
                if (overlap.Any())
                    throw new ArgumentException("Illegal switch overlap [" + string.Join(",", overlap) + "] between arguments [" + inner.Name + "] and [" + outer.Name + "].");
            }

            return new CommandDefinition(_commandName, _description, _arguments);
        }
    }
}
