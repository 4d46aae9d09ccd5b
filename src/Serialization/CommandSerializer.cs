/*
 * Converts command-line messages (responses, commands, command definitions, single palettes,
 * palette lists and session-close requests) to and from protobuf bytes. Serialize picks a
 * converter by the object's runtime type, turns the result into its protobuf counterpart, puts
 * that in a PbmEnvelope through WrapMsg and writes the envelope out. Deserialize reads an envelope
 * back and converts whichever payload field is set into the matching domain object. The class
 * keeps no state, and each converter is a static method, so the paired ToProto and FromProto
 * helpers can also be called directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Petabridge.Cmd.Common.Serialization.Msg;
using Msg = Petabridge.Cmd.Common.Serialization.Msg;

namespace Petabridge.Cmd.Serialization
{
    /// <summary>
    /// INTERNAL API
    ///
    /// Serializes and deserializes <see cref="Command" /> and <see cref="CommandPalette" /> messages
    /// </summary>
    internal sealed class CommandSerializer
    {
        /// <summary>
        /// Cases are tried top to bottom and the first match wins. Any type not listed here reaches
        /// the default branch and throws NotSupportedException.
        /// </summary>
        public byte[] Serialize(object obj)
        {
            IMessage msg = null;
            switch (obj)
            {
                case CommandResponse rsp:
                    msg = CommandResponseToProto(rsp);
                    break;
                case Command cmd:
                    msg = CommandToProto(cmd);
                    break;
                // The sequence case comes before the single-palette case. A list of palettes is
                // sent as one AllPalettes message rather than as separate palettes.
                case IEnumerable<CommandPalette> paletteList:
                    msg = CommandPalettesToProto(paletteList);
                    break;
                case CommandPalette palette:
                    msg = CommandPaletteToProto(palette);
                    break;
                case CommandDefinition def:
                    msg = CommandDefinitionToProto(def);
                    break;
                case Common.CloseSession close:
                    msg = CloseSessionToProto(close);
                    break;
                default:
                    throw new NotSupportedException($"Can't serialize message of type {obj.GetType()}. Unknown type.");
            }

            // Putting the payload in an envelope is what lets Deserialize tell which kind of
            // message the bytes hold, since each kind goes in its own envelope field.
            var wrapped = WrapMsg(msg);
            return wrapped.ToByteArray();
        }

        public object Deserialize(byte[] bytes)
        {
            // The fields are checked in a fixed order and the first non-null one decides the
            // result type. An envelope with no payload set throws NotSupportedException.
            var pbMsg = PbmEnvelope.Parser.ParseFrom(bytes);
            if (pbMsg.Response != null) return CommandResponseFromProto(pbMsg.Response);
            if (pbMsg.Command != null) return CommandFromProto(pbMsg.Command);
            if (pbMsg.AllPalettes != null) return CommandPalettesFromProto(pbMsg.AllPalettes);
            if (pbMsg.SinglePalette != null) return CommandPaletteFromProto(pbMsg.SinglePalette);
            if (pbMsg.CommandDef != null) return CommandDefinitionFromProto(pbMsg.CommandDef);
            if (pbMsg.CloseSession != null) return CloseSessionFromProto(pbMsg.CloseSession);
            throw new NotSupportedException("Unable to deserialize message");
        }

        #region Message Wraper

        /// <summary>
        /// Each protobuf type maps to exactly one envelope field, and only that field is set. Any
        /// other IMessage throws, with its descriptor name in the error text.
        /// </summary>
        internal static PbmEnvelope WrapMsg(IMessage msg)
        {
            var wrapped = new PbmEnvelope();
            switch (msg)
            {
                case Msg.CommandResponse rsp:
                    wrapped.Response = rsp;
                    break;
                case Msg.Command cmd:
                    wrapped.Command = cmd;
                    break;
                case Msg.CommandPalette palette:
                    wrapped.SinglePalette = palette;
                    break;
                case Msg.CommandDefinition def:
                    wrapped.CommandDef = def;
                    break;
                case Msg.AllPalettes paletteList:
                    wrapped.AllPalettes = paletteList;
                    break;
                case Msg.CloseSession close:
                    wrapped.CloseSession = close;
                    break;
                default:
                    throw new NotSupportedException("Unknown protobuf message type " + msg.Descriptor.Name);
            }

            return wrapped;
        }

        #endregion
        

        /// <summary>
        /// Only Metric and Text get their own mapping. Tabular and any other value, including an
        /// undefined enum number, become Schema.Tabular.
        /// </summary>
        internal static Msg.Schema CommandTypeToProto(CommandType type)
        {
            switch (type)
            {
                case CommandType.Metric:
                    return Msg.Schema.Metric;
                case CommandType.Text:
                    return Msg.Schema.Text;
                case CommandType.Tabular:
                default:
                    return Msg.Schema.Tabular;
            }
        }

        /// <summary>
        /// This mirrors CommandTypeToProto: anything that is not Metric or Text becomes
        /// CommandType.Tabular.
        /// </summary>
        internal static CommandType CommandTypeFromProto(Msg.Schema schema)
        {
            switch (schema)
            {
                case Msg.Schema.Metric:
                    return CommandType.Metric;
                case Msg.Schema.Text:
                    return CommandType.Text;
                case Msg.Schema.Tabular:
                default:
                    return CommandType.Tabular;
            }
        }

        /// <summary>
        /// TextData is always created, and each structured-data entry becomes a DataItem holding
        /// the key and its value list. When StructuredData is null, no items are added.
        /// </summary>
        internal static Msg.CommandResponse CommandResponseToProto(CommandResponse rsp)
        {
            var pbCommandRsp = new Msg.CommandResponse();
            pbCommandRsp.Type = CommandTypeToProto(rsp.CommandType);
            pbCommandRsp.End = rsp.Final;
            pbCommandRsp.IsError = rsp.IsError;
            pbCommandRsp.SessionId = rsp.SessionId;

            pbCommandRsp.TextData = new TextData
            {
                Msg = rsp.Msg,
            };

            if (rsp.StructuredData != null)
            {
                foreach (var structuredDataKvp in rsp.StructuredData)
                {
                    var item = new Msg.CommandResponse.Types.DataItem
                    {
                        Key = structuredDataKvp.Key
                    };
                    item.Values.AddRange(structuredDataKvp.Value);
                    pbCommandRsp.StructuredData.Add(item);
                }
            }


            return pbCommandRsp;
        }

        /// <summary>
        /// The error flag is checked before the schema, so an errored response comes back as
        /// ErroredCommandResponse whatever its type. A missing TextData gives the message "Unknown
        /// error".
        /// </summary>
        internal static CommandResponse CommandResponseFromProto(Msg.CommandResponse rsp)
        {
            if (rsp.IsError)
            {
                return new ErroredCommandResponse(rsp.TextData?.Msg ?? "Unknown error", rsp.SessionId, rsp.End);
            }

            // Only text responses get past this check. Metric and tabular payloads throw here
            // rather than being decoded.
            if (rsp.Type == Msg.Schema.Metric || rsp.Type == Msg.Schema.Tabular)
            {
                throw new NotSupportedException(
                    "Metric and tabular data is not supported in this version of Petabridge.Cmd");
            }

            // ToDictionary throws if two DataItems share a key. Each key's repeated values become
            // a string array.
            return new CommandResponse(rsp.TextData.Msg, rsp.SessionId, rsp.End,
                rsp.StructuredData.ToDictionary(x => x.Key, v => v.Values.ToArray()));
        }

        /// <summary>
        /// Only an InvokeCommand writes a session id. A plain Command leaves the protobuf default
        /// of 0, which is how CommandFromProto tells the two apart.
        /// </summary>
        internal static Msg.Command CommandToProto(Command cmd)
        {
            var pbCommand = new Msg.Command { Name = cmd.Name, Module = cmd.Module };
            if (cmd is InvokeCommand i)
                pbCommand.SessionId = i.SessionId;
            foreach (var argument in cmd.Arguments)
            {
                var arg = new Msg.CommandArgument { Switch = argument.Item1, Value = argument.Item2 };
                pbCommand.Arguments.Add(arg);
            }

            return pbCommand;
        }

        /// <summary>
        /// Session id 0 means a plain Command. A nonzero id, for example 42, gives
        /// InvokeCommand(42, parsedCmd). As a result, an InvokeCommand sent with id 0 comes back as
        /// a plain Command.
        /// </summary>
        internal static Command CommandFromProto(Msg.Command cmd)
        {
            var parsedCmd = new Command(cmd.Module, cmd.Name, cmd.Arguments.Select(x => Tuple.Create(x.Switch, x.Value)));
            return cmd.SessionId == 0L ? parsedCmd : new InvokeCommand(cmd.SessionId, parsedCmd);
        }

        /// <summary>
        /// Arguments are written in the order ArgumentsByName enumerates its values. Each
        /// argument's name comes from its own Name property, not from the dictionary key.
        /// </summary>
        internal static Msg.CommandDefinition CommandDefinitionToProto(CommandDefinition def)
        {
            var pbCommandDef = new Msg.CommandDefinition();
            pbCommandDef.Type = CommandTypeToProto(def.Type);
            pbCommandDef.Name = def.Name;
            pbCommandDef.Description = def.Description;
            foreach (var arg in def.ArgumentsByName.Values)
            {
                var pbArg = CommandArgumentToProto(arg);
                pbCommandDef.Arguments.Add(pbArg);
            }

            return pbCommandDef;
        }

        /// <summary>
        /// Mandatory maps to IsMandatory, and all switches and default values are copied into the
        /// repeated fields.
        /// </summary>
        private static Msg.CommandArgumentDefinition CommandArgumentToProto(CommandArgument args)
        {
            var pb = new Msg.CommandArgumentDefinition
            {
                Name = args.Name,
                Description = args.Description,
                AllowMultiple = args.AllowMultiple,
                IsFlag = args.IsFlag,
                IsMandatory = args.Mandatory
            };
            pb.Switches.AddRange(args.Switch.Switches);
            pb.DefaultValues.AddRange(args.DefaultValues);
            return pb;
        }

        /// <summary>
        /// The repeated switches and default values are turned into arrays before the
        /// CommandArgument constructor is called.
        /// </summary>
        private static CommandArgument CommandArgumentFromProto(Msg.CommandArgumentDefinition argDef)
        {
            return new CommandArgument(argDef.Name, argDef.Switches.ToArray(), argDef.Description, argDef.IsMandatory,
                argDef.AllowMultiple, argDef.IsFlag, argDef.DefaultValues.ToArray());
        }

        internal static CommandDefinition CommandDefinitionFromProto(Msg.CommandDefinition def)
        {
            // The definition is rebuilt from its name, description and converted arguments.
            return new CommandDefinition(def.Name, def.Description, def.Arguments.Select(x => CommandArgumentFromProto(x)));
        }

        internal static CommandPalette CommandPaletteFromProto(Msg.CommandPalette palette)
        {
            // Select is deferred, so the definitions are converted only when the CommandPalette
            // constructor or later code enumerates cmds.
            var cmds = palette.Commands.Select(x => CommandDefinitionFromProto(x));
            return new CommandPalette(palette.ModuleName, cmds);
        }

        internal static Msg.CommandPalette CommandPaletteToProto(CommandPalette palette)
        {
            var pbPalette = new Msg.CommandPalette();
            pbPalette.ModuleName = palette.ModuleName;
            // The commands are taken from the values of palette.Commands, so they follow that
            // dictionary's enumeration order.
            pbPalette.Commands.AddRange(palette.Commands.Values.Select(x => CommandDefinitionToProto(x)));
            return pbPalette;
        }

        internal static Msg.AllPalettes CommandPalettesToProto(IEnumerable<CommandPalette> palettes)
        {
            var msg = new Msg.AllPalettes();
            msg.Palettes.AddRange(palettes.Select(x => CommandPaletteToProto(x)));
            return msg;
        }


        /// <summary>
        /// The returned sequence is lazy: every enumeration converts each palette again and creates
        /// new CommandPalette objects.
        /// </summary>
        internal static IEnumerable<CommandPalette> CommandPalettesFromProto(Msg.AllPalettes palettes)
        {
            return palettes.Palettes.Select(x => CommandPaletteFromProto(x));
        }

        /// <summary>
        /// Only the session id goes over the wire, and CloseSessionFromProto copies it back
        /// unchanged.
        /// </summary>
        internal static Msg.CloseSession CloseSessionToProto(Common.CloseSession closeSession)
        {
            var msg = new Msg.CloseSession { SessionId = closeSession.SessionId };
            return msg;
        }

        internal static Common.CloseSession CloseSessionFromProto(Msg.CloseSession closeSession)
        {
            return new Common.CloseSession(closeSession.SessionId);
        }
    }
}
