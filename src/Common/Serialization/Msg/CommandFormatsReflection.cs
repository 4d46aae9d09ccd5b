#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Petabridge.Cmd.Common.Serialization.Msg {

    // reflection
    internal static class CommandFormatsReflection {

        #region Descriptor

        /// <summary>
        /// Assigned once, in the static constructor. The CLR runs that constructor, thread-safely,
        /// before any static member is first touched, so callers of Descriptor get the built value.
        /// If building fails, the class's type initializer fails, and every later access throws
        /// TypeInitializationException instead of returning null.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        /// <summary>
        /// Exposes the shared descriptor for reflection over the registered messages, such as
        /// looking up their fields by name or number.
        /// </summary>
        public static pbr::FileDescriptor Descriptor {
            // Does no work of its own and builds nothing lazily. It returns whatever the static
            // constructor stored, so every caller sees the same instance.
            get { return descriptor; }
        }

        /// <summary>
        /// Order matters inside this constructor. The bytes must be decoded before
        /// FromGeneratedCode can parse them, and the field is only assigned once the full
        /// descriptor and its CLR type mapping are in place. Any exception here, from bad Base64 or
        /// from a schema that does not match the registered types, leaves the class unusable for
        /// the rest of the process.
        /// </summary>
        static CommandFormatsReflection() {
            // The adjacent literals are joined into one Base64 string before decoding.
            // Convert.FromBase64String throws FormatException if the joined text is not valid
            // Base64. The resulting bytes are the serialized file descriptor that
            // FromGeneratedCode expects. Editing any literal by hand changes those bytes and can
            // break the parse or the type matching below.
            byte[] descriptorData = global::System.Convert.FromBase64String(""
                +
                "ChRDb21tYW5kRm9ybWF0cy5wcm90bxInUGV0YWJyaWRnZS5DbWQuQ29tbW9u"
                +
                "LlNlcmlhbGl6YXRpb24uTXNnItgDCgtQYm1FbnZlbG9wZRJPCgtjb21tYW5k"
                +
                "X2RlZhgBIAEoCzI6LlBldGFicmlkZ2UuQ21kLkNvbW1vbi5TZXJpYWxpemF0"
                +
                "aW9uLk1zZy5Db21tYW5kRGVmaW5pdGlvbhJBCgdjb21tYW5kGAIgASgLMjAu"
                +
                "UGV0YWJyaWRnZS5DbWQuQ29tbW9uLlNlcmlhbGl6YXRpb24uTXNnLkNvbW1h"
                +
                "bmQSSgoIcmVzcG9uc2UYAyABKAsyOC5QZXRhYnJpZGdlLkNtZC5Db21tb24u"
                +
                "U2VyaWFsaXphdGlvbi5Nc2cuQ29tbWFuZFJlc3BvbnNlEkoKDGFsbF9wYWxl"
                +
                "dHRlcxgEIAEoCzI0LlBldGFicmlkZ2UuQ21kLkNvbW1vbi5TZXJpYWxpemF0"
                +
                "aW9uLk1zZy5BbGxQYWxldHRlcxJPCg5zaW5nbGVfcGFsZXR0ZRgFIAEoCzI3"
                +
                "LlBldGFicmlkZ2UuQ21kLkNvbW1vbi5TZXJpYWxpemF0aW9uLk1zZy5Db21t"
                +
                "YW5kUGFsZXR0ZRJMCg1jbG9zZV9zZXNzaW9uGAYgASgLMjUuUGV0YWJyaWRn"
                +
                "ZS5DbWQuQ29tbW9uLlNlcmlhbGl6YXRpb24uTXNnLkNsb3NlU2Vzc2lvbiL0"
                +
                "AgoRQ29tbWFuZERlZmluaXRpb24SCgoCaWQYASABKAUSDAoEbmFtZRgCIAEo"
                +
                "CRITCgtkZXNjcmlwdGlvbhgDIAEoCRI9CgR0eXBlGAQgASgOMi8uUGV0YWJy"
                +
                "aWRnZS5DbWQuQ29tbW9uLlNlcmlhbGl6YXRpb24uTXNnLlNjaGVtYRJVCglh"
                +
                "cmd1bWVudHMYBSADKAsyQi5QZXRhYnJpZGdlLkNtZC5Db21tb24uU2VyaWFs"
                +
                "aXphdGlvbi5Nc2cuQ29tbWFuZEFyZ3VtZW50RGVmaW5pdGlvbhJLCgl0YWJs"
                +
                "ZV9kZWYYBiABKAsyOC5QZXRhYnJpZGdlLkNtZC5Db21tb24uU2VyaWFsaXph"
                +
                "dGlvbi5Nc2cuVGFibGVEZWZpbml0aW9uEk0KCm1ldHJpY19kZWYYByABKAsy"
                +
                "OS5QZXRhYnJpZGdlLkNtZC5Db21tb24uU2VyaWFsaXphdGlvbi5Nc2cuTWV0"
                +
                "cmljRGVmaW5pdGlvbiJYCgtBbGxQYWxldHRlcxJJCghwYWxldHRlcxgBIAMo"
                +
                "CzI3LlBldGFicmlkZ2UuQ21kLkNvbW1vbi5TZXJpYWxpemF0aW9uLk1zZy5D"
                +
                "b21tYW5kUGFsZXR0ZSJzCg5Db21tYW5kUGFsZXR0ZRITCgttb2R1bGVfbmFt"
                +
                "ZRgBIAEoCRJMCghjb21tYW5kcxgCIAMoCzI6LlBldGFicmlkZ2UuQ21kLkNv"
                +
                "bW1vbi5TZXJpYWxpemF0aW9uLk1zZy5Db21tYW5kRGVmaW5pdGlvbiIiCg9U"
                +
                "YWJsZURlZmluaXRpb24SDwoHY29sdW1ucxgBIAMoCSJqChBNZXRyaWNEZWZp"
                +
                "bml0aW9uEhMKC21ldHJpY19uYW1lGAEgASgJEkEKBHR5cGUYAiABKA4yMy5Q"
                +
                "ZXRhYnJpZGdlLkNtZC5Db21tb24uU2VyaWFsaXphdGlvbi5Nc2cuTWV0cmlj"
                +
                "VHlwZSKnAQoZQ29tbWFuZEFyZ3VtZW50RGVmaW5pdGlvbhIMCgRuYW1lGAEg"
                +
                "ASgJEhMKC2Rlc2NyaXB0aW9uGAIgASgJEhAKCHN3aXRjaGVzGAMgAygJEhQK"
                +
                "DGlzX21hbmRhdG9yeRgEIAEoCBIPCgdpc19mbGFnGAUgASgIEhYKDmFsbG93"
                +
                "X211bHRpcGxlGAYgASgIEhYKDmRlZmF1bHRfdmFsdWVzGAcgAygJIuwDCg9D"
                +
                "b21tYW5kUmVzcG9uc2USCgoCaWQYASABKAUSEAoIaXNfZXJyb3IYAyABKAgS"
                +
                "CwoDZW5kGAQgASgIEj0KBHR5cGUYBSABKA4yLy5QZXRhYnJpZGdlLkNtZC5D"
                +
                "b21tb24uU2VyaWFsaXphdGlvbi5Nc2cuU2NoZW1hEloKD3N0cnVjdHVyZWRf"
                +
                "ZGF0YRgGIAMoCzJBLlBldGFicmlkZ2UuQ21kLkNvbW1vbi5TZXJpYWxpemF0"
                +
                "aW9uLk1zZy5Db21tYW5kUmVzcG9uc2UuRGF0YUl0ZW0SRAoJdGV4dF9kYXRh"
                +
                "GAcgASgLMjEuUGV0YWJyaWRnZS5DbWQuQ29tbW9uLlNlcmlhbGl6YXRpb24u"
                +
                "TXNnLlRleHREYXRhEkYKCHRibF9kYXRhGAggASgLMjQuUGV0YWJyaWRnZS5D"
                +
                "bWQuQ29tbW9uLlNlcmlhbGl6YXRpb24uTXNnLlRhYnVsYXJEYXRhEkgKC21l"
                +
                "dHJpY19kYXRhGAkgASgLMjMuUGV0YWJyaWRnZS5DbWQuQ29tbW9uLlNlcmlh"
                +
                "bGl6YXRpb24uTXNnLk1ldHJpY0RhdGESEgoKc2Vzc2lvbl9pZBgKIAEoAxon"
                +
                "CghEYXRhSXRlbRILCgNrZXkYASABKAkSDgoGdmFsdWVzGAIgAygJIhcKCFRl"
                +
                "eHREYXRhEgsKA21zZxgBIAEoCSKGAgoLVGFidWxhckRhdGESUQoEcm93cxgB"
                +
                "IAMoCzJDLlBldGFicmlkZ2UuQ21kLkNvbW1vbi5TZXJpYWxpemF0aW9uLk1z"
                +
                "Zy5UYWJ1bGFyRGF0YS5UYWJ1bGFyRGF0YVJvdxqjAQoOVGFidWxhckRhdGFS"
                +
                "b3cSYQoHY29sdW1ucxgBIAMoCzJQLlBldGFicmlkZ2UuQ21kLkNvbW1vbi5T"
                +
                "ZXJpYWxpemF0aW9uLk1zZy5UYWJ1bGFyRGF0YS5UYWJ1bGFyRGF0YVJvdy5D"
                +
                "b2x1bW5zRW50cnkaLgoMQ29sdW1uc0VudHJ5EgsKA2tleRgBIAEoCRINCgV2"
                +
                "YWx1ZRgCIAEoCToCOAEijgEKCk1ldHJpY0RhdGESQQoEdHlwZRgBIAEoDjIz"
                +
                "LlBldGFicmlkZ2UuQ21kLkNvbW1vbi5TZXJpYWxpemF0aW9uLk1zZy5NZXRy"
                +
                "aWNUeXBlEhEKCXRpbWVzdGFtcBgCIAEoAxIVCg1jb3VudGVyX3ZhbHVlGAMg"
                +
                "ASgDEhMKC2dhdWdlX3ZhbHVlGAQgASgBIogBCgdDb21tYW5kEg4KBm1vZHVs"
                +
                "ZRgBIAEoCRIMCgRuYW1lGAIgASgJEksKCWFyZ3VtZW50cxgDIAMoCzI4LlBl"
                +
                "dGFicmlkZ2UuQ21kLkNvbW1vbi5TZXJpYWxpemF0aW9uLk1zZy5Db21tYW5k"
                +
                "QXJndW1lbnQSEgoKc2Vzc2lvbl9pZBgEIAEoAyIwCg9Db21tYW5kQXJndW1l"
                +
                "bnQSDgoGc3dpdGNoGAEgASgJEg0KBXZhbHVlGAIgASgJIiIKDENsb3NlU2Vz"
                +
                "c2lvbhISCgpzZXNzaW9uX2lkGAEgASgDKisKBlNjaGVtYRIICgRURVhUEAAS"
                +
                "CwoHVEFCVUxBUhABEgoKBk1FVFJJQxACKi8KCk1ldHJpY1R5cGUSCwoHQ09V"
                +
                "TlRFUhAAEgkKBUdBVUdFEAESCQoFVElNRVIQAmIGcHJvdG8z");
            // The empty FileDescriptor array means this schema links against no other descriptor
            // files. In the GeneratedClrTypeInfo tree, the first array lists the top-level enums,
            // Schema then MetricType. The second lists fourteen top-level messages, each paired
            // with its static Parser and its property names in field order. Entries are matched to
            // the descriptor's types by position, so reordering them, or a name that does not
            // match a real property, makes initialization fail. For example, CommandResponse must
            // list nine names from Id to SessionId. In each entry, the three slots after the names
            // hold oneof names, nested enums and nested types, and null there means that kind is
            // absent. CommandResponse carries DataItem as a nested type. TabularData carries
            // TabularDataRow, whose own nested array holds a single null, the slot protobuf C#
            // uses for a map entry type that has no generated class.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[] { },
                new pbr::GeneratedClrTypeInfo(new global::System.Type[] {typeof(global::Petabridge.Cmd.Common.Serialization.Msg.Schema), typeof(global::Petabridge.Cmd.Common.Serialization.Msg.MetricType), }, new pbr::GeneratedClrTypeInfo[] {
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.PbmEnvelope), global::Petabridge.Cmd.Common.Serialization.Msg.PbmEnvelope.Parser, new[]{ "CommandDef", "Command", "Response", "AllPalettes", "SinglePalette", "CloseSession" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.CommandDefinition), global::Petabridge.Cmd.Common.Serialization.Msg.CommandDefinition.Parser, new[]{ "Id", "Name", "Description", "Type", "Arguments", "TableDef", "MetricDef" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.AllPalettes), global::Petabridge.Cmd.Common.Serialization.Msg.AllPalettes.Parser, new[]{ "Palettes" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.CommandPalette), global::Petabridge.Cmd.Common.Serialization.Msg.CommandPalette.Parser, new[]{ "ModuleName", "Commands" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.TableDefinition), global::Petabridge.Cmd.Common.Serialization.Msg.TableDefinition.Parser, new[]{ "Columns" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.MetricDefinition), global::Petabridge.Cmd.Common.Serialization.Msg.MetricDefinition.Parser, new[]{ "MetricName", "Type" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgumentDefinition), global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgumentDefinition.Parser, new[]{ "Name", "Description", "Switches", "IsMandatory", "IsFlag", "AllowMultiple", "DefaultValues" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.CommandResponse), global::Petabridge.Cmd.Common.Serialization.Msg.CommandResponse.Parser, new[]{ "Id", "IsError", "End", "Type", "StructuredData", "TextData", "TblData", "MetricData", "SessionId" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.CommandResponse.Types.DataItem), global::Petabridge.Cmd.Common.Serialization.Msg.CommandResponse.Types.DataItem.Parser, new[]{ "Key", "Values" }, null, null, null)}),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.TextData), global::Petabridge.Cmd.Common.Serialization.Msg.TextData.Parser, new[]{ "Msg" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.TabularData), global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Parser, new[]{ "Rows" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Types.TabularDataRow), global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Types.TabularDataRow.Parser, new[]{ "Columns" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })}),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.MetricData), global::Petabridge.Cmd.Common.Serialization.Msg.MetricData.Parser, new[]{ "Type", "Timestamp", "CounterValue", "GaugeValue" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.Command), global::Petabridge.Cmd.Common.Serialization.Msg.Command.Parser, new[]{ "Module", "Name", "Arguments", "SessionId" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgument), global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgument.Parser, new[]{ "Switch", "Value" }, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Petabridge.Cmd.Common.Serialization.Msg.CloseSession), global::Petabridge.Cmd.Common.Serialization.Msg.CloseSession.Parser, new[]{ "SessionId" }, null, null, null)
                }));
        }

        #endregion

    }
}

#endregion Designer generated code
