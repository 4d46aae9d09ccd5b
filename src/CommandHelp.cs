/*
 * Builds help text for one module's CommandPalette and caches it. GetHelp returns detailed usage
 * for a known command, a command listing when only the module matches, and a validation-error
 * response otherwise. The static GlobalHelp lists every command of every supplied palette.
 * Commands of the module named BuiltIn are shown without a module prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Petabridge.Cmd.Util;
using Petabridge.Cmd.Validation;

namespace Petabridge.Cmd
{
    public sealed class CommandHelp
    {
        /// <summary>
        /// Per-command help text keyed by command name, filled on first request and reused
        /// afterwards; the palette reference is set only in the constructor.
        /// </summary>
        private readonly Dictionary<string, CommandResponse> _cachedHelp = new Dictionary<string, CommandResponse>();
        /// <summary>
        /// Null until the module listing is first built.
        /// </summary>
        private CommandResponse _cachedModuleHelp;

        public CommandHelp(CommandPalette palette)
        {
            Palette = palette;
        }

        public CommandPalette Palette { get; }

        public static CommandResponse GlobalHelp(Dictionary<string, CommandHelp> commands)
        {
            var b = new StringBuilder();
            b.AppendLine("Available modules and commands:");
            b.AppendLine();
            foreach (var h in commands.Values)
            {
                foreach (var c in h.Palette.Commands.Values)
                {
                    // BuiltIn commands get no module prefix; all others are shown as "module
                    // command".
                    if (!h.Palette.ModuleName.Equals(CommandDefinition.BuiltIn))
                    {
                        b.AppendLine(ConsoleExtensions.BuildTwoPartCmdHelpLine(h.Palette.ModuleName + " " + c.Name, c.Description));
                        b.AppendLine();
                    }
                    else
                    {
                        b.AppendLine(ConsoleExtensions.BuildTwoPartCmdHelpLine(c.Name, c.Description));
                        b.AppendLine();
                    }

                }
            }


            return new CommandResponse(b.ToString());
        }

        public CommandResponse GetHelp(HelpCommand command)
        {
            // Both module and command must match for detailed help; a matching module with an
            // unknown command falls through to the module listing.
            if (Palette.ModuleName.Equals(command.Module) &&
                Palette.Commands.ContainsKey(command.Name))
            {
                if (_cachedHelp.ContainsKey(command.Name)) return _cachedHelp[command.Name];

                var b = new StringBuilder();
                var cmd = Palette.Commands[command.Name];
                if (!Palette.ModuleName.Equals(CommandDefinition.BuiltIn))
                {
                    b.Append($"usage: {Palette.ModuleName} {cmd.Name}");
                }
                else
                {
                    b.Append($"usage: {cmd.Name}");
                }

                if (cmd.Arguments.Any())
                {
                    b.Append(" [ARGUMENTS]");
                }
                b.AppendLine();
                b.AppendLine("\t" + cmd.Description);
                b.AppendLine();
                // 34 dashes, the 11-character " ARGUMENTS " and 35 dashes make 80 characters, the
                // same width as the rule two lines below.
                b.AppendLine(string.Join("", Enumerable.Repeat("-", 34)) + " ARGUMENTS " +
                             string.Join("", Enumerable.Repeat("-", 35)));
                b.AppendLine(ConsoleExtensions.BuildThreePartCmdHelpLine("name", "switches", "description"));
                b.AppendLine(string.Join("", Enumerable.Repeat("-", 80)));

                // ArgumentsByName lists each argument once even when it has several switches.
                foreach (var argument in cmd.ArgumentsByName.Values)
                {
                    var requiredName = argument.Mandatory ? "*required" : string.Empty;
                    var multipleName = argument.AllowMultiple ? "*multiple" : string.Empty;

                    // The separator is added only when both markers are present, giving "name
                    // *required, *multiple"; with neither marker the label is the name followed by
                    // a space.
                    if (argument.Mandatory && argument.AllowMultiple)
                    {
                        multipleName = ", " + multipleName;
                    }

                    b.AppendLine(
                        ConsoleExtensions.BuildThreePartCmdHelpLine(argument.Name + " " + requiredName + multipleName, string.Join("|", argument.Switch.Switches),
                            argument.Description));
                    b.AppendLine();
                }

                _cachedHelp[command.Name] = new CommandResponse(b.ToString());
                return _cachedHelp[command.Name];
            }
            // Reached when the module matches but the command is not in the palette.
            if (Palette.ModuleName.Equals(command.Module))
            {
                if (_cachedModuleHelp != null) return _cachedModuleHelp;

                var output = $"Commands for module [{Palette.ModuleName}]" + Environment.NewLine + Environment.NewLine;
                foreach (var cmd in Palette.Commands.Values)
                {
                    output += ConsoleExtensions.BuildTwoPartCmdHelpLine(Palette.ModuleName + " " + cmd.Name, cmd.Description) + Environment.NewLine + Environment.NewLine;
                }

                _cachedModuleHelp = new CommandResponse(output);
                return _cachedModuleHelp;
            }
            // Returned for any other module, and never cached.
            return CommandResponse.FromValidationErrors(new[]
            {
                ValidationError.UnknownCommand(command.Module, command.Name)
            });
        }
    }
}
