/*
 * Tests the command model without any actors or network. One echo definition with a multi-value
 * mandatory argument, a flag and a single-value argument is built, wrapped in the "demo" palette,
 * and used in turn by CommandParser, CommandValidator, CommandHelp and ExtractArgs. Cmd builds
 * Command values directly from switch/value pairs, so the validator can see inputs the parser
 * would reject. The last tests pin exact error and help texts, so any change to that wording or
 * column padding breaks them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Petabridge.Cmd;
using Petabridge.Cmd.Common;
using Petabridge.Cmd.Validation;
using Xunit;

namespace Cmd.Tests
{
    public class CommandModelTests
    {
        /// <summary>
        /// Each argument covers a kind the tests need: message is mandatory with two switches and
        /// several values, upper is a flag, and times is an optional single value.
        /// </summary>
        internal static readonly CommandDefinition Echo = new CommandDefinitionBuilder()
            .WithName("echo").WithDescription("Echoes the given text.")
            .WithArgument(a => a.WithName("message").WithSwitch("-m").WithSwitch("--message")
                .WithDescription("Text to echo.").IsMandatory(true).AllowMultiple(true))
            .WithArgument(a => a.WithName("upper").WithSwitch("-u").WithDescription("Upper-case it.")
                .TreatAsFlag(true))
            .WithArgument(a => a.WithName("times").WithSwitch("-t").WithDescription("Repeat count."))
            .Build();

        internal static readonly CommandPalette Demo = new CommandPalette("demo", new[] { Echo });

        private static readonly CommandParser Parser = new CommandParser(Demo);

        /// <summary>
        /// The first two items are the module and the command, then switch/value pairs; an odd
        /// count of pairs runs past the end of args. For example, Cmd("demo", "echo", "-m", "a",
        /// "-u", "") gives two arguments, the flag with an empty value.
        /// </summary>
        private static Command Cmd(params string[] args)
        {
            var b = new CommandBuilder().WithModule(args[0]).WithCommand(args[1]);
            for (var i = 2; i < args.Length; i += 2)
                b.WithArgument(args[i], args[i + 1]);
            return b.Build();
        }

        [Fact]
        public void Builders_define_a_command_and_a_palette()
        {
            Assert.Same(Echo, Demo.Commands["echo"]);
            // Arguments is keyed by switch and ArgumentsByName by name; both switches of message
            // lead to the same definition.
            Assert.Same(Echo.ArgumentsByName["message"], Echo.Arguments["--message"]);
            var message = Echo.Arguments["-m"];
            Assert.True(message.Mandatory && message.AllowMultiple && !message.IsFlag);
            Assert.True(Echo.Arguments["-u"].IsFlag);
            // Switches keep the order in which WithSwitch declared them.
            Assert.Equal(new[] { "-m", "--message" }, message.Switch.Switches);
        }

        [Fact]
        public void Parse_turns_text_into_a_command()
        {
            var result = Parser.Parse("demo echo -m \"hello world\" -u");
            Assert.True(result.Success);
            // The quoted text stays one value, and the flag -u is stored with the empty value "".
            Assert.Equal(Cmd("demo", "echo", "-m", "hello world", "-u", ""), result.Result);
        }

        [Fact]
        public void Validate_accepts_a_built_command()
        {
            // Two -m values pass only because message allows several values.
            Assert.Empty(new CommandValidator(Demo).Validate(Cmd("demo", "echo", "-m", "a", "-m", "b")));
        }

        [Fact]
        public void Help_describes_a_command()
        {
            var help = new CommandHelp(Demo).GetHelp(new HelpCommand("demo", "echo", new List<Tuple<string, string>>()));
            Assert.StartsWith("usage: demo echo [ARGUMENTS]", help.Msg);
            // These strings fix the exact column layout of the help text, so padding changes make
            // them fail.
            Assert.Contains("message *required,  -m|--messageText to echo.", help.Msg);
            Assert.Contains("upper               -u        Upper-case it.", help.Msg);
        }

        [Fact]
        public void ExtractArgs_reads_values_by_argument_name()
        {
            // Values given through -m and --message are both gathered under the name "message".
            var args = Echo.ExtractArgs(Cmd("demo", "echo", "-m", "a", "--message", "b", "-u", ""));
            Assert.Equal(new[] { "a", "b" }, args.ArgumentValues("message"));
            Assert.True(args.IsArgumentSet("upper"));
            // A set flag counts as set but has no values; an absent argument gives an empty result
            // rather than null.
            Assert.Empty(args.ArgumentValues("upper"));
            Assert.False(args.IsArgumentSet("times"));
            Assert.Empty(args.ArgumentValues("times"));
        }

        [Fact]
        public void Responses_carry_errors_and_session_ids()
        {
            var errored = CommandResponse.FromValidationErrors(new[] { ValidationError.UnknownCommand("demo", "x") });
            Assert.True(errored.IsError);
            Assert.True(errored.Final);
            // The message is a header followed by each error's text, one per line, separated by
            // Environment.NewLine.
            Assert.Equal("ERR: could not execute command" + Environment.NewLine + "Unknown command [x] for module [demo].", errored.Msg);

            // WithSessionId keeps the errored subtype and its message and changes only the session
            // id.
            var moved = errored.WithSessionId(7);
            Assert.IsType<ErroredCommandResponse>(moved);
            Assert.Equal(7, moved.SessionId);
            Assert.Equal(errored.Msg, moved.Msg);

            var data = new Dictionary<string, string[]> { ["k"] = new[] { "v" } };
            var plain = new CommandResponse("hi", false, data).WithSessionId(3);
            Assert.False(plain.IsError || plain.Final);
            // The structured data dictionary is the very instance that was passed in, so the
            // response holds a reference to it rather than a copy.
            Assert.Same(data, plain.StructuredData);
            // An empty error list still produces a response, carrying the given session id.
            Assert.Equal(3, CommandResponse.FromValidationErrors(new ValidationError[0], 3).SessionId);
        }

        [Fact]
        public void Parse_rules()
        {
            // A flag placed before a valued argument does not take the argument's switch as its
            // value; it is stored with "".
            var flag = Parser.Parse("demo echo -u -m a");
            Assert.True(flag.Success);
            Assert.Contains(Tuple.Create("-u", ""), flag.Result.Arguments);

            var several = Parser.Parse("demo echo -m a -m b");
            Assert.True(several.Success);
            Assert.Equal(2, several.Result.Arguments.Count);

            var missingValue = Parser.Parse("demo echo -m");
            Assert.False(missingValue.Success);
            Assert.Contains(missingValue.ParseErrors, e => e.ErrorMessage.StartsWith("Missing value for argument [-m]"));

            var unknownArg = Parser.Parse("demo echo -m a -x 1");
            Assert.False(unknownArg.Success);
            // Any parse failure leaves Result as the shared Command.Empty, never a partial
            // command.
            Assert.Same(Command.Empty, unknownArg.Result);
            Assert.Contains(unknownArg.ParseErrors, e => e.Argument == "-x");

            var unknownCmd = Parser.Parse("demo nope");
            Assert.False(unknownCmd.Success);
            Assert.Equal("nope", Assert.Single(unknownCmd.ParseErrors).Command);

            // The leading "help" makes the parser return a HelpCommand for the module and command
            // that follow.
            var help = Parser.Parse("help demo echo");
            Assert.True(help.Success);
            var helpCmd = Assert.IsType<HelpCommand>(help.Result);
            Assert.Equal(("demo", "echo"), (helpCmd.Module, helpCmd.Name));
        }

        [Fact]
        public void Validation_reports_each_kind_of_error()
        {
            var validator = new CommandValidator(Demo);
            // Comparing the message texts as an array checks both the wording and that there is
            // exactly one error.
            string[] Errors(Command c) => validator.Validate(c).Select(e => e.ErrorMessage).ToArray();

            // A null command gives the single shared NullCmd error.
            Assert.Same(ValidationError.NullCmd, Assert.Single(validator.Validate(null)));
            Assert.Equal(new[] { "Expected module name [demo], but found [other]." }, Errors(Cmd("other", "echo")));
            Assert.Equal(new[] { "Unknown command [nope] for module [demo]." }, Errors(Cmd("demo", "nope")));
            Assert.Equal(new[] { "Unknown argument [-x] for command [demo echo]." }, Errors(Cmd("demo", "echo", "-m", "a", "-x", "1")));
            // A valued argument given an empty value counts as missing a value, while a flag with
            // a value (next line) is refused.
            Assert.Equal(new[] { "Missing value for argument [-t] for command [demo echo]." }, Errors(Cmd("demo", "echo", "-m", "a", "-t", "")));
            Assert.Equal(new[] { "Unexpected value [yes] found for flag [-u] for command [demo echo]." }, Errors(Cmd("demo", "echo", "-m", "a", "-u", "yes")));
            // A missing mandatory argument is reported by its name, not its switch.
            Assert.Equal(new[] { "Missing required arguments [message] for command [demo echo]." }, Errors(Cmd("demo", "echo", "-u", "")));
            // times does not allow several values, so a second -t is refused even though both
            // values are well-formed.
            Assert.Equal(new[] { "Saw more than 1 value for argument [times] for command [demo echo], which is not allowed for [times]." },
                Errors(Cmd("demo", "echo", "-m", "a", "-t", "1", "-t", "2")));
            // With the second argument true, a command with no arguments at all passes, even
            // though message is mandatory.
            Assert.Empty(validator.Validate(Cmd("demo", "echo"), true));
        }

        [Fact]
        public void Help_rules()
        {
            var help = new CommandHelp(Demo);
            // Asking with CommandParser.UnknownCommand as the name returns the help for the whole
            // module.
            var module = help.GetHelp(new HelpCommand("demo", CommandParser.UnknownCommand, new List<Tuple<string, string>>()));
            Assert.StartsWith("Commands for module [demo]", module.Msg);
            Assert.Contains("demo echo           Echoes the given text.", module.Msg);

            // An unknown command in a known module returns the very same module help object.
            Assert.Same(module, help.GetHelp(new HelpCommand("demo", "nope", new List<Tuple<string, string>>())));
            var unknown = help.GetHelp(new HelpCommand("other", "nope", new List<Tuple<string, string>>()));
            Assert.True(unknown.IsError);
            Assert.Contains("Unknown command [nope] for module [other].", unknown.Msg);

            // Commands of the palette named CommandDefinition.BuiltIn are listed in global help
            // without a module prefix, unlike "demo echo".
            var builtIn = new CommandPalette(CommandDefinition.BuiltIn, new[]
            {
                new CommandDefinitionBuilder().WithName("exit").WithDescription("Leaves.").Build()
            });
            var global = CommandHelp.GlobalHelp(new Dictionary<string, CommandHelp>
            {
                ["demo"] = help, [CommandDefinition.BuiltIn] = new CommandHelp(builtIn)
            }).Msg;
            Assert.StartsWith("Available modules and commands:", global);
            Assert.Contains(Environment.NewLine + "demo echo           Echoes the given text.", global);
            Assert.Contains(Environment.NewLine + "exit                Leaves.", global);
            Assert.DoesNotContain("BuiltIn", global);
        }
    }
}
