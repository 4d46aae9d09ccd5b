using System;
using System.Collections.Generic;
using System.Linq;
using Petabridge.Cmd.Util;
using Petabridge.Cmd.Validation;

namespace Petabridge.Cmd
{
    public class CommandParser
    {
        public const string HelpCommand = "help";
        public const string UnknownCommand = "unknown";

        public CommandParser(CommandPalette palette)
        {
            Palette = palette;
            Validator = new CommandValidator(Palette);
        }

        public CommandPalette Palette { get; }

        public CommandValidator Validator { get; }

        public ParseResult Parse(string commandLine)
        {
            var arguments = Tokenizer.Tokenize(commandLine);
            return Parse(arguments);
        }

        public ParseResult Parse(string[] args)
        {
            var commandBuilder = new CommandBuilder();

            //Used for matching an argument to an argument value in the parse pass. e.g. "-ip 10.197.13.30"
            //will return Argument to True and ArgumentValue to True
            var parseNodes = new LinkedList<ParsePart>();

            switch (args.Length)
            {
                case 0:
                    commandBuilder = commandBuilder.WithModule(UnknownCommand).WithCommand(UnknownCommand);
                    parseNodes.AddLast(ParsePart.Unknown);
                    break;
                case 1:
                    commandBuilder =
                        commandBuilder.WithModule(string.IsNullOrEmpty(args[0]) ? CommandDefinition.BuiltIn : args[0]).
                            WithCommand(UnknownCommand);
                    parseNodes.AddLast(ParsePart.Module);
                    break;
                default:
                    commandBuilder = commandBuilder.WithModule(args[0]).WithCommand(args[1]);
                    parseNodes.AddLast(ParsePart.Module);
                    parseNodes.AddLast(ParsePart.Command);
                    break;
            }


            //handle help commends early - they have special behaviors and don't play by the same rules as everyone else
            if (args.Length > 0 && args[0].Equals(HelpCommand))
            {
                return new ParseResult(true,
                    new ValidationError[0],
                    new HelpCommand((args.Length >= 2) ? args[1] : UnknownCommand,
                        (args.Length >= 3) ? args[2] : UnknownCommand,
                        new List<Tuple<string, string>>()), parseNodes);
            }
            //validate the arguments
            var validationAttempt = Validator.Validate(commandBuilder.Build(), true).ToList();
            if (validationAttempt.Any())
            {
                return new ParseResult(false, validationAttempt, Command.Empty, parseNodes);
            }

            //successfully parsed module, command, and any sub-commands. Now move on to decoding
            //the remaining parameters.
            var commandDef = Palette.Commands[args[1]];

            using (var remainder = args.Skip(2).GetEnumerator())
            {
                while (remainder.MoveNext())
                {
                    var arg = remainder.Current; //grab the switch

                    //parsed at least 1 argument
                    parseNodes.AddLast(ParsePart.CommandArgument);
                    if (!commandDef.Arguments.TryGetValue(arg, out var argDefinition))
                    {
                        commandBuilder.WithArgument(arg, string.Empty);
                        return new ParseResult(false,
                            Validator.Validate(commandBuilder.Build()).ToList(),
                            Command.Empty, parseNodes);
                    }

                    //Handle a flag incorrectly assigned an argument (they should always be key-value assignments)
                    if (argDefinition.IsFlag)
                    {
                        //Parse the flag for its presence only, don't check
                        commandBuilder.WithArgument(arg, string.Empty);
                    }
                    else
                    {
                        //need to consume the next value
                        //http://msdn.microsoft.com/en-us/library/viyyxwh5.aspx
                        //Need to check to see if MoveNext operaion succeeded without hitting the end of the enumeration
                        //since it's part of a C# 'for' loop construct.
                        if (remainder.MoveNext())
                        {
                            //potential problem, responder could have included "-" character at beginning of some text, causing
                            //us to interpret it as a switch incorrectly.

                            parseNodes.AddLast(ParsePart.CommandArgumentValue);
                            var argValue = remainder.Current;
                            commandBuilder.WithArgument(arg, argValue);
                        }
                        else //this means that we hit an argument that didn't have a value
                        {
                            commandBuilder.WithArgument(arg, string.Empty);
                        }
                    }
                }

                //re-evalutate all of the parameters
                validationAttempt = Validator.Validate(commandBuilder.Build()).ToList();
                return new ParseResult(!validationAttempt.Any(), validationAttempt, commandBuilder.Build(), parseNodes);
            }
        }
    }
}
