using System;
using System.Collections.Generic;
using System.Linq;

namespace Petabridge.Cmd.Validation
{
    /// <summary>
    /// Class for validating <see cref="Command"/>s.
    /// </summary>
    public sealed class CommandValidator
    {
        public CommandValidator(CommandPalette palette)
        {
            Palette = palette;
        }

        /// <summary>
        /// The set of commands this validator is configured against
        /// </summary>
        public CommandPalette Palette { get; }

        /// <summary>
        /// Validates the <see cref="Command"/> parameter against the semantics of the <see cref="Palette"/>
        /// </summary>
        /// <remarks>
        /// If <paramref name="skipArguments"/> is <code>true</code> then <see cref="ValidationError.MissingRequiredArgument"/>
        /// validation errors are not detected or inspected.
        /// </remarks>
        public IEnumerable<ValidationError> Validate(Command cmd, bool skipArguments = false)
        {
            if (cmd?.Module == null)
            {
                yield return ValidationError.NullCmd;
            }
            else if (!cmd.Module.Equals(Palette.ModuleName))
            {
                yield return ValidationError.UnknownModule(Palette.ModuleName, cmd.Module);
            }
            else if (!Palette.Commands.ContainsKey(cmd.Name))
            {
                yield return ValidationError.UnknownCommand(cmd.Module, cmd.Name);
            }
            else //we know the module and the command, let's check the command arguments
            {
                //if called in this modee, validator stops immediately after checking to see if this is a valid command
                //this is useful inside command parsers
                if (skipArguments)
                    yield break;

                var cmdDef = Palette.Commands[cmd.Name];

                foreach (var argument in cmd.Arguments)
                {
                    //find the corresponding command definition and check the type
                    CommandArgument definition = null;
                    if (!cmdDef.Arguments.TryGetValue(argument.Item1, out definition))
                    {
                        yield return ValidationError.UnknownArgument(Palette.ModuleName, cmdDef.Name, argument.Item1);
                    }
                    else if (!definition.IsFlag && string.IsNullOrEmpty(argument.Item2))
                    {
                        //Flags are allowed to be empty, but everything else isn't
                        yield return ValidationError.MissingArgumentValue(Palette.ModuleName, cmdDef.Name, argument.Item1);                        
                    }
                    else if (definition.IsFlag && !string.IsNullOrEmpty(argument.Item2))
                    {
                        //Flags are supposed to be empty, because we dont care about the values they include
                        yield return ValidationError.UnexpectedFlagValue(Palette.ModuleName, cmdDef.Name, argument.Item1, argument.Item2);
                    }
                }

                foreach (var mandatoryArg in cmdDef.ArgumentsByName.Values.Where(x => x.Mandatory))
                {
                    //check the missing switch collection against the switches for each mandatory argument
                    if (!cmd.Arguments.Select(x => x.Item1).Any(x=> mandatoryArg.Switch.Contains(x)))
                    {
                        yield return
                            ValidationError.MissingRequiredArgument(Palette.ModuleName, cmdDef.Name, mandatoryArg.Name);
                    }
                }


                //check for duplicates
                var duplicateArgs =
                    cmd.Arguments.GroupBy(x => x.Item1).Where(x => x.Count() > 1).ToList();
                foreach (var duplicate in duplicateArgs)
                {
                    if (cmdDef.Arguments.ContainsKey(duplicate.Key))
                    {
                        var arg = cmdDef.Arguments[duplicate.Key];
                        if (!arg.AllowMultiple)
                        {
                            yield return ValidationError.IllegalDuplicateArgument(Palette.ModuleName, cmdDef.Name, arg.Name);
                        }
                    }
                }

                
            }
        }
    }
}
