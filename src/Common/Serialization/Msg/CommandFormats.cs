/*
 * Defines the Protocol Buffers messages of a command protocol: palettes that group command
 * definitions with their argument, table and metric layouts; commands made of switch/value
 * arguments plus a session id; responses that carry text, table rows, metric samples or key/value
 * items; and a session-close message. Every class has the same shape: a shared parser, a
 * descriptor taken by index from the reflection data, a deep copy constructor and Clone, Equals
 * and GetHashCode over all fields, WriteTo and CalculateSize, and two MergeFrom overloads. WriteTo
 * and CalculateSize must skip exactly the same default-valued fields, because a parent's length
 * prefix for a nested message comes from the child's CalculateSize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Petabridge.Cmd.Common.Serialization.Msg {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class CommandDefinition : pb::IMessage<CommandDefinition> {
  /// <summary>
  /// One parser instance serves every read of this type: it builds an empty definition with the
  /// parameterless constructor and fills it through MergeFrom(CodedInputStream). CommandPalette's
  /// command codec uses this parser, so each command inside a palette is read by this class's tag
  /// loop.
  /// </summary>
  private static readonly pb::MessageParser<CommandDefinition> _parser = new pb::MessageParser<CommandDefinition>(() => new CommandDefinition());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CommandDefinition> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // The index selects this message's entry in the file-level list of message types. It must stay
    // in step with the order of that list, because JSON formatting in ToString and any reflection
    // over the message read their field names and numbers through this descriptor.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Lets library code that only holds an IMessage reach the same static descriptor.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandDefinition() {
  }

  /// <summary>
  /// Strings and scalars are copied directly because strings are immutable. The argument list is
  /// cloned, which also clones each element, and each non-null sub-definition is cloned, so
  /// changing the copy never changes the source.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandDefinition(CommandDefinition other) : this() {
    id_ = other.id_;
    name_ = other.name_;
    description_ = other.description_;
    type_ = other.type_;
    arguments_ = other.arguments_.Clone();
    // A null table definition stays null rather than becoming an empty message, because WriteTo
    // would still emit an empty instance as a zero-length field 6.
    tableDef_ = other.tableDef_ != null ? other.tableDef_.Clone() : null;
    metricDef_ = other.metricDef_ != null ? other.metricDef_.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandDefinition Clone() {
    // Goes through the copy constructor, so Clone returns a full deep copy, including nested
    // arguments and sub-definitions.
    return new CommandDefinition(this);
  }

  /// <summary>
  /// The field number and wire type make up every raw tag in this class: tag = number × 8 + wire
  /// type. Id is a varint (wire type 0), so it goes out with tag 1 × 8 + 0 = 8.
  /// </summary>
  public const int IdFieldNumber = 1;
  private int id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Id {
    get { return id_; }
    set {
      // There is no range check: any int, including a negative one, is stored and later written
      // as-is.
      id_ = value;
    }
  }

  public const int NameFieldNumber = 2;
  /// <summary>
  /// Starts as the empty string, the proto3 default, so the getter never returns null even on a
  /// fresh or freshly parsed instance.
  /// </summary>
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Name {
    get { return name_; }
    set {
      // CheckNotNull throws ArgumentNullException for null. That keeps Name non-null, which
      // WriteTo, CalculateSize, MergeFrom and GetHashCode depend on when they read Name.Length
      // without a null check.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int DescriptionFieldNumber = 3;
  private string description_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Description {
    get { return description_; }
    set {
      description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int TypeFieldNumber = 4;
  /// <summary>
  /// Schema.Text is the default value. A definition whose Type is Text leaves field 4 off the wire,
  /// and a reader sees Text again because the field keeps this initial value.
  /// </summary>
  private global::Petabridge.Cmd.Common.Serialization.Msg.Schema type_ = global::Petabridge.Cmd.Common.Serialization.Msg.Schema.Text;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Petabridge.Cmd.Common.Serialization.Msg.Schema Type {
    get { return type_; }
    set {
      // Enum values are not range-checked, so a numeric value with no Schema member is kept and
      // written as its integer.
      type_ = value;
    }
  }

  public const int ArgumentsFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 with wire type 2 (5 × 8 + 2): each argument definition is written as its own
  /// length-delimited entry, and the codec's parser rebuilds one element per entry on read.
  /// </summary>
  private static readonly pb::FieldCodec<global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgumentDefinition> _repeated_arguments_codec
      = pb::FieldCodec.ForMessage(42, global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgumentDefinition.Parser);
  /// <summary>
  /// The list object is created once and never replaced, which is why the property has no setter.
  /// Callers add to or clear Arguments in place, and both MergeFrom overloads append to it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgumentDefinition> arguments_ = new pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgumentDefinition>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgumentDefinition> Arguments {
    get { return arguments_; }
  }

  public const int TableDefFieldNumber = 6;
  /// <summary>
  /// Null means the table definition is absent. WriteTo checks only for null, so an empty
  /// TableDefinition is still written as a present, zero-length message.
  /// </summary>
  private global::Petabridge.Cmd.Common.Serialization.Msg.TableDefinition tableDef_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Petabridge.Cmd.Common.Serialization.Msg.TableDefinition TableDef {
    get { return tableDef_; }
    set {
      // Accepts null, which removes field 6 from the next WriteTo and CalculateSize.
      tableDef_ = value;
    }
  }

  public const int MetricDefFieldNumber = 7;
  /// <summary>
  /// Same presence rule as TableDef: null is absent, while any instance, even an empty one, is
  /// written as field 7.
  /// </summary>
  private global::Petabridge.Cmd.Common.Serialization.Msg.MetricDefinition metricDef_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Petabridge.Cmd.Common.Serialization.Msg.MetricDefinition MetricDef {
    get { return metricDef_; }
    set {
      metricDef_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as-cast turns an object of another type, or null, into null, which the typed Equals
    // reports as unequal.
    return Equals(other as CommandDefinition);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CommandDefinition other) {
    // A null argument is never equal, so a.Equals(null) returns false without touching any fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same instance is equal at once, skipping the field-by-field walk.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are checked in field-number order and the first difference returns false. String
    // fields compare by ordinal value through ==.
    if (Id != other.Id) return false;
    if (Name != other.Name) return false;
    if (Description != other.Description) return false;
    if (Type != other.Type) return false;
    // List equality needs the same count and equal elements in the same order, so identical
    // arguments in another order make the definitions unequal.
    if(!arguments_.Equals(other.arguments_)) return false;
    // object.Equals treats two nulls as equal and a null against an empty TableDefinition as
    // unequal, matching WriteTo, which writes the empty one but not the null one.
    if (!object.Equals(TableDef, other.TableDef)) return false;
    if (!object.Equals(MetricDef, other.MetricDef)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Every non-default field is XORed into a seed of 1 and default fields are left out. Any two
    // definitions that Equals reports equal therefore produce the same hash; a fresh instance
    // hashes to 1 XOR the empty argument list's hash.
    int hash = 1;
    if (Id != 0) hash ^= Id.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (Description.Length != 0) hash ^= Description.GetHashCode();
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.Schema.Text) hash ^= Type.GetHashCode();
    hash ^= arguments_.GetHashCode();
    if (tableDef_ != null) hash ^= TableDef.GetHashCode();
    if (metricDef_ != null) hash ^= MetricDef.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces a JSON rendering through the descriptor for logs and debugging. It is not the
    // binary wire form and is not read back by MergeFrom.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Fields go out in field-number order and each default value is left out: Id 0, empty strings,
  /// Schema.Text, an empty list or a null sub-message. Every condition here is mirrored in
  /// CalculateSize; changing one without the other makes the parent's length prefix wrong.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Id != 0) {
      // Tag 8 is field 1 with the varint wire type (1 × 8 + 0).
      output.WriteRawTag(8);
      output.WriteInt32(Id);
    }
    if (Name.Length != 0) {
      // Tag 18 is field 2, length-delimited (2 × 8 + 2). WriteString writes the UTF-8 byte length
      // followed by the bytes.
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (Description.Length != 0) {
      // Tag 26 is field 3, length-delimited (3 × 8 + 2).
      output.WriteRawTag(26);
      output.WriteString(Description);
    }
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.Schema.Text) {
      // Tag 32 is field 4 as a varint (4 × 8 + 0); the enum is written as its integer value.
      output.WriteRawTag(32);
      output.WriteEnum((int) Type);
    }
    // Writes one tag-42 entry per argument and nothing for an empty list, so no separate presence
    // check is needed here.
    arguments_.WriteTo(output, _repeated_arguments_codec);
    if (tableDef_ != null) {
      // Tag 50 is field 6, length-delimited (6 × 8 + 2). WriteMessage writes the sub-message's
      // CalculateSize as a varint length, then its fields.
      output.WriteRawTag(50);
      output.WriteMessage(TableDef);
    }
    if (metricDef_ != null) {
      // Tag 58 is field 7, length-delimited (7 × 8 + 2).
      output.WriteRawTag(58);
      output.WriteMessage(MetricDef);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Each single-field term is 1 + payload because every tag in this class (8 through 58) is
    // below 128 and fits in one varint byte; a field numbered 16 or higher would need a two-byte
    // tag. An all-default definition sizes to 0 and writes nothing.
    int size = 0;
    if (Id != 0) {
      // ComputeInt32Size counts varint bytes: 1 for 0–127, 2 for 128–16383, and 10 for any
      // negative value, which is sign-extended to 64 bits. Id 300 therefore costs 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
    }
    if (Name.Length != 0) {
      // ComputeStringSize counts UTF-8 bytes plus their length prefix, not characters: Name "abc"
      // costs 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Description.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
    }
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.Schema.Text) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    // The list codec adds one tag byte, one length prefix and the element size for each argument,
    // and 0 for an empty list.
    size += arguments_.CalculateSize(_repeated_arguments_codec);
    if (tableDef_ != null) {
      // ComputeMessageSize includes the nested length prefix, so a TableDefinition with no columns
      // has size 0 yet still costs 1 + 1 = 2 bytes here.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TableDef);
    }
    if (metricDef_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MetricDef);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CommandDefinition other) {
    if (other == null) {
      return;
    }
    if (other.Id != 0) {
      Id = other.Id;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.Description.Length != 0) {
      Description = other.Description;
    }
    if (other.Type != global::Petabridge.Cmd.Common.Serialization.Msg.Schema.Text) {
      Type = other.Type;
    }
    // Appends other's argument definitions after the current ones without removing duplicates. The
    // elements are added as the same objects, not copies, so later edits to one of them show in
    // both definitions.
    arguments_.Add(other.arguments_);
    if (other.tableDef_ != null) {
      // An empty target is created first so TableDef.MergeFrom has something to merge into;
      // other's TableDefinition object itself is never stored here.
      if (tableDef_ == null) {
        TableDef = new global::Petabridge.Cmd.Common.Serialization.Msg.TableDefinition();
      }
      TableDef.MergeFrom(other.TableDef);
    }
    if (other.metricDef_ != null) {
      // Same create-then-merge step as for TableDef, so a present metric definition in other
      // always leaves MetricDef non-null.
      if (metricDef_ == null) {
        MetricDef = new global::Petabridge.Cmd.Common.Serialization.Msg.MetricDefinition();
      }
      MetricDef.MergeFrom(other.MetricDef);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unknown tags land here, including a known field number sent with a different wire type,
        // such as 9 for field 1. SkipLastField steps over the value and it is not kept, so it is
        // absent when this message is written again.
        default:
          input.SkipLastField();
          break;
        case 8: {
          // A later occurrence of field 1 overwrites the earlier value.
          Id = input.ReadInt32();
          break;
        }
        case 18: {
          // Field 2 read through the Name setter, so the non-null rule still holds; ReadString
          // decodes the length-prefixed UTF-8 bytes.
          Name = input.ReadString();
          break;
        }
        case 26: {
          Description = input.ReadString();
          break;
        }
        case 32: {
          // ReadEnum returns the raw integer and the cast keeps it even when Schema has no member
          // with that value, so such a value survives a read-write round trip.
          Type = (global::Petabridge.Cmd.Common.Serialization.Msg.Schema) input.ReadEnum();
          break;
        }
        case 42: {
          // Each tag-42 occurrence parses one length-delimited CommandArgumentDefinition through
          // the codec and appends it.
          arguments_.AddEntriesFrom(input, _repeated_arguments_codec);
          break;
        }
        case 50: {
          // If field 6 appears more than once, the later occurrence merges into the instance
          // created for the first instead of replacing it.
          if (tableDef_ == null) {
            TableDef = new global::Petabridge.Cmd.Common.Serialization.Msg.TableDefinition();
          }
          // ReadMessage reads the length prefix, limits the input to that many bytes and runs
          // TableDef's own MergeFrom loop, whose ReadTag returns 0 at that limit so control comes
          // back here.
          input.ReadMessage(TableDef);
          break;
        }
        case 58: {
          // Field 7 follows the same merge-on-repeat rule as field 6.
          if (metricDef_ == null) {
            MetricDef = new global::Petabridge.Cmd.Common.Serialization.Msg.MetricDefinition();
          }
          input.ReadMessage(MetricDef);
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class AllPalettes : pb::IMessage<AllPalettes> {
  /// <summary>
  /// Parses a message whose only content is a list of CommandPalette entries; an empty input gives
  /// an instance with no palettes.
  /// </summary>
  private static readonly pb::MessageParser<AllPalettes> _parser = new pb::MessageParser<AllPalettes>(() => new AllPalettes());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<AllPalettes> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 2 of the file-level message list; the same ordering rule applies as for the other
    // descriptors here.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AllPalettes() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AllPalettes(AllPalettes other) : this() {
    // The palette list is cloned along with each palette and, through CommandPalette's copy
    // constructor, each palette's commands.
    palettes_ = other.palettes_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AllPalettes Clone() {
    return new AllPalettes(this);
  }

  public const int PalettesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1, length-delimited (1 × 8 + 2): each palette is written as a separate entry
  /// and read back through CommandPalette.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Petabridge.Cmd.Common.Serialization.Msg.CommandPalette> _repeated_palettes_codec
      = pb::FieldCodec.ForMessage(10, global::Petabridge.Cmd.Common.Serialization.Msg.CommandPalette.Parser);
  /// <summary>
  /// Created once and read-only; all changes go through the list's own methods.
  /// </summary>
  private readonly pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandPalette> palettes_ = new pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandPalette>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandPalette> Palettes {
    get { return palettes_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as AllPalettes);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(AllPalettes other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Equal only when both lists hold equal palettes in the same order; two listings with the same
    // palettes in different order are unequal.
    if(!palettes_.Equals(other.palettes_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The list's hash is XORed in even when it is empty, because a RepeatedField is never null.
    hash ^= palettes_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // An instance with no palettes writes zero bytes and CalculateSize returns 0, so its
    // serialized form is empty.
    palettes_.WriteTo(output, _repeated_palettes_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    // The size is just the list's total: for each palette one tag byte, a varint length and the
    // palette's own CalculateSize.
    size += palettes_.CalculateSize(_repeated_palettes_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(AllPalettes other) {
    if (other == null) {
      return;
    }
    // Appends other's palettes as the same objects. Two palettes with the same ModuleName are both
    // kept side by side; nothing here combines them by name.
    palettes_.Add(other.palettes_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // Each tag-10 entry adds one palette, so palettes arriving in several parts of the input
          // are concatenated in order.
          palettes_.AddEntriesFrom(input, _repeated_palettes_codec);
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class CommandPalette : pb::IMessage<CommandPalette> {
  /// <summary>
  /// Builds palettes on read; AllPalettes' list codec uses this parser for each of its entries.
  /// </summary>
  private static readonly pb::MessageParser<CommandPalette> _parser = new pb::MessageParser<CommandPalette>(() => new CommandPalette());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CommandPalette> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 3 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandPalette() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandPalette(CommandPalette other) : this() {
    // ModuleName is shared as an immutable string; the command list is deep-cloned, so each
    // CommandDefinition in the copy is a separate object.
    moduleName_ = other.moduleName_;
    commands_ = other.commands_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandPalette Clone() {
    return new CommandPalette(this);
  }

  public const int ModuleNameFieldNumber = 1;
  /// <summary>
  /// Empty by default and never null, since the setter below rejects null.
  /// </summary>
  private string moduleName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ModuleName {
    get { return moduleName_; }
    set {
      // Null throws ArgumentNullException before anything is stored.
      moduleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int CommandsFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2, length-delimited (2 × 8 + 2). The codec reads each command with
  /// CommandDefinition.Parser, so CommandDefinition's own tag loop handles its contents.
  /// </summary>
  private static readonly pb::FieldCodec<global::Petabridge.Cmd.Common.Serialization.Msg.CommandDefinition> _repeated_commands_codec
      = pb::FieldCodec.ForMessage(18, global::Petabridge.Cmd.Common.Serialization.Msg.CommandDefinition.Parser);
  /// <summary>
  /// Commands keep the order in which they were added or parsed; duplicates are allowed.
  /// </summary>
  private readonly pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandDefinition> commands_ = new pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandDefinition>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandDefinition> Commands {
    get { return commands_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CommandPalette);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CommandPalette other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // ModuleName is compared ordinally and case-sensitively, then the commands are compared
    // element by element in order.
    if (ModuleName != other.ModuleName) return false;
    if(!commands_.Equals(other.commands_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // An empty ModuleName contributes nothing, matching WriteTo, which leaves it out.
    if (ModuleName.Length != 0) hash ^= ModuleName.GetHashCode();
    hash ^= commands_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // A palette with an empty ModuleName writes only its commands, and a reader gets ModuleName ""
    // back.
    if (ModuleName.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(ModuleName);
    }
    // Commands follow the module name in field-number order; an empty list adds nothing.
    commands_.WriteTo(output, _repeated_commands_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ModuleName.Length != 0) {
      // ModuleName "core" costs 1 + 1 + 4 = 6 bytes: tag, length and four UTF-8 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ModuleName);
    }
    size += commands_.CalculateSize(_repeated_commands_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CommandPalette other) {
    if (other == null) {
      return;
    }
    // An empty ModuleName in other leaves this palette's name in place, while other's commands are
    // still appended below.
    if (other.ModuleName.Length != 0) {
      ModuleName = other.ModuleName;
    }
    // Other's command definitions are appended as the same objects, not copies.
    commands_.Add(other.commands_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A later field-1 value replaces an earlier one.
          ModuleName = input.ReadString();
          break;
        }
        case 18: {
          commands_.AddEntriesFrom(input, _repeated_commands_codec);
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class TableDefinition : pb::IMessage<TableDefinition> {
  /// <summary>
  /// Holds only a list of column names; CommandDefinition carries one as its optional field 6.
  /// </summary>
  private static readonly pb::MessageParser<TableDefinition> _parser = new pb::MessageParser<TableDefinition>(() => new TableDefinition());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<TableDefinition> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 4 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TableDefinition() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TableDefinition(TableDefinition other) : this() {
    // The list holds strings only, so cloning it copies the list while the immutable strings are
    // shared.
    columns_ = other.columns_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TableDefinition Clone() {
    return new TableDefinition(this);
  }

  public const int ColumnsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1, length-delimited (1 × 8 + 2). Strings are never packed, so each column name
  /// is a separate tag-10 entry.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_columns_codec
      = pb::FieldCodec.ForString(10);
  /// <summary>
  /// Column names keep their order. Duplicates and empty strings are accepted and each is written,
  /// while adding a null element throws ArgumentNullException.
  /// </summary>
  private readonly pbc::RepeatedField<string> columns_ = new pbc::RepeatedField<string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<string> Columns {
    get { return columns_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as TableDefinition);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(TableDefinition other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Order matters: columns ["a", "b"] and ["b", "a"] are unequal.
    if(!columns_.Equals(other.columns_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Only the list feeds the hash, so equal column lists give equal hashes.
    hash ^= columns_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each column writes tag 10, a length and its UTF-8 bytes: columns ["id", "name"] take (1 + 1
    // + 2) + (1 + 1 + 4) = 10 bytes, the same total CalculateSize returns.
    columns_.WriteTo(output, _repeated_columns_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    size += columns_.CalculateSize(_repeated_columns_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(TableDefinition other) {
    if (other == null) {
      return;
    }
    // Appends other's columns, so merging a definition with itself or with an identical one
    // doubles the list.
    columns_.Add(other.columns_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // Each tag-10 entry appends one column name in input order.
          columns_.AddEntriesFrom(input, _repeated_columns_codec);
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class MetricDefinition : pb::IMessage<MetricDefinition> {
  /// <summary>
  /// Holds a metric name and type; CommandDefinition carries one as its optional field 7.
  /// </summary>
  private static readonly pb::MessageParser<MetricDefinition> _parser = new pb::MessageParser<MetricDefinition>(() => new MetricDefinition());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MetricDefinition> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 5 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MetricDefinition() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MetricDefinition(MetricDefinition other) : this() {
    // Both fields are immutable or value types, so this field-by-field copy is already a full
    // copy.
    metricName_ = other.metricName_;
    type_ = other.type_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MetricDefinition Clone() {
    return new MetricDefinition(this);
  }

  public const int MetricNameFieldNumber = 1;
  /// <summary>
  /// Empty by default; the setter rejects null.
  /// </summary>
  private string metricName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string MetricName {
    get { return metricName_; }
    set {
      metricName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int TypeFieldNumber = 2;
  /// <summary>
  /// MetricType.Counter is the default value, so a Counter definition leaves field 2 off the wire
  /// and reads back as Counter.
  /// </summary>
  private global::Petabridge.Cmd.Common.Serialization.Msg.MetricType type_ = global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Counter;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Petabridge.Cmd.Common.Serialization.Msg.MetricType Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as MetricDefinition);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(MetricDefinition other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Name compared ordinally, then type by its numeric value.
    if (MetricName != other.MetricName) return false;
    if (Type != other.Type) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (MetricName.Length != 0) hash ^= MetricName.GetHashCode();
    // The type joins the hash only when it differs from Counter, the value WriteTo leaves out.
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Counter) hash ^= Type.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // With an empty MetricName and Type Counter nothing is written at all, and CalculateSize
    // returns 0.
    if (MetricName.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(MetricName);
    }
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Counter) {
      // Tag 16 is field 2 as a varint (2 × 8 + 0).
      output.WriteRawTag(16);
      output.WriteEnum((int) Type);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (MetricName.Length != 0) {
      // MetricName "cpu" costs 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MetricName);
    }
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Counter) {
      // An enum costs its varint size: 1 byte for values 0–127, 10 bytes for a negative value.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MetricDefinition other) {
    if (other == null) {
      return;
    }
    if (other.MetricName.Length != 0) {
      MetricName = other.MetricName;
    }
    // Because Counter is the default and treated as unset, merging a Counter definition can never
    // change a non-Counter Type here.
    if (other.Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Counter) {
      Type = other.Type;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A later name replaces an earlier one.
          MetricName = input.ReadString();
          break;
        }
        case 16: {
          // The raw integer is kept even when MetricType has no member for it.
          Type = (global::Petabridge.Cmd.Common.Serialization.Msg.MetricType) input.ReadEnum();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class CommandArgumentDefinition : pb::IMessage<CommandArgumentDefinition> {
  /// <summary>
  /// Describes one argument of a command definition: name, description, accepted switch strings,
  /// three flags and default values.
  /// </summary>
  private static readonly pb::MessageParser<CommandArgumentDefinition> _parser = new pb::MessageParser<CommandArgumentDefinition>(() => new CommandArgumentDefinition());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CommandArgumentDefinition> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 6 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandArgumentDefinition() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandArgumentDefinition(CommandArgumentDefinition other) : this() {
    name_ = other.name_;
    description_ = other.description_;
    // Both string lists are cloned, so the copy's switches and default values can change without
    // touching the source; the flags are plain values.
    switches_ = other.switches_.Clone();
    isMandatory_ = other.isMandatory_;
    isFlag_ = other.isFlag_;
    allowMultiple_ = other.allowMultiple_;
    defaultValues_ = other.defaultValues_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandArgumentDefinition Clone() {
    return new CommandArgumentDefinition(this);
  }

  public const int NameFieldNumber = 1;
  /// <summary>
  /// Empty by default and never null.
  /// </summary>
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int DescriptionFieldNumber = 2;
  /// <summary>
  /// Also empty by default and never null, through the same setter check.
  /// </summary>
  private string description_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Description {
    get { return description_; }
    set {
      description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int SwitchesFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3, length-delimited (3 × 8 + 2): each switch is a separate string entry.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_switches_codec
      = pb::FieldCodec.ForString(26);
  /// <summary>
  /// Switch strings keep their order; the list does not check for duplicates.
  /// </summary>
  private readonly pbc::RepeatedField<string> switches_ = new pbc::RepeatedField<string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<string> Switches {
    get { return switches_; }
  }

  public const int IsMandatoryFieldNumber = 4;
  /// <summary>
  /// All three flags default to false and reach the wire only when true.
  /// </summary>
  private bool isMandatory_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsMandatory {
    get { return isMandatory_; }
    set {
      // No link is enforced between IsMandatory, IsFlag and AllowMultiple; any combination can be
      // stored and written.
      isMandatory_ = value;
    }
  }

  public const int IsFlagFieldNumber = 5;
  private bool isFlag_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsFlag {
    get { return isFlag_; }
    set {
      isFlag_ = value;
    }
  }

  public const int AllowMultipleFieldNumber = 6;
  private bool allowMultiple_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool AllowMultiple {
    get { return allowMultiple_; }
    set {
      allowMultiple_ = value;
    }
  }

  public const int DefaultValuesFieldNumber = 7;
  private static readonly pb::FieldCodec<string> _repeated_defaultValues_codec
      = pb::FieldCodec.ForString(58);
  /// <summary>
  /// Default value strings keep their order and may repeat.
  /// </summary>
  private readonly pbc::RepeatedField<string> defaultValues_ = new pbc::RepeatedField<string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<string> DefaultValues {
    get { return defaultValues_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CommandArgumentDefinition);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CommandArgumentDefinition other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Name != other.Name) return false;
    if (Description != other.Description) return false;
    // Both switch and default-value lists are compared in order, so reordering either one makes
    // the definitions unequal.
    if(!switches_.Equals(other.switches_)) return false;
    if (IsMandatory != other.IsMandatory) return false;
    if (IsFlag != other.IsFlag) return false;
    if (AllowMultiple != other.AllowMultiple) return false;
    if(!defaultValues_.Equals(other.defaultValues_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (Description.Length != 0) hash ^= Description.GetHashCode();
    hash ^= switches_.GetHashCode();
    // A false flag adds nothing and a true flag XORs in bool's hash, matching which flags WriteTo
    // writes.
    if (IsMandatory != false) hash ^= IsMandatory.GetHashCode();
    if (IsFlag != false) hash ^= IsFlag.GetHashCode();
    if (AllowMultiple != false) hash ^= AllowMultiple.GetHashCode();
    hash ^= defaultValues_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields go out in number order, so the switches (field 3) come between Description (field 2)
    // and the flags (fields 4–6).
    if (Name.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Name);
    }
    if (Description.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Description);
    }
    switches_.WriteTo(output, _repeated_switches_codec);
    if (IsMandatory != false) {
      // Tag 32 is field 4 as a varint (4 × 8 + 0); tags 40 and 48 below are fields 5 and 6 the
      // same way. Each true flag writes its tag and a single value byte.
      output.WriteRawTag(32);
      output.WriteBool(IsMandatory);
    }
    if (IsFlag != false) {
      output.WriteRawTag(40);
      output.WriteBool(IsFlag);
    }
    if (AllowMultiple != false) {
      output.WriteRawTag(48);
      output.WriteBool(AllowMultiple);
    }
    // Default values are written last, as tag-58 entries, one per string.
    defaultValues_.WriteTo(output, _repeated_defaultValues_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Example: Name "n", one switch "-n" and IsMandatory true come to (1 + 1 + 1) + (1 + 1 + 2) +
    // (1 + 1) = 9 bytes.
    int size = 0;
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Description.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
    }
    size += switches_.CalculateSize(_repeated_switches_codec);
    if (IsMandatory != false) {
      // A true bool always costs one tag byte and one value byte.
      size += 1 + 1;
    }
    if (IsFlag != false) {
      size += 1 + 1;
    }
    if (AllowMultiple != false) {
      size += 1 + 1;
    }
    size += defaultValues_.CalculateSize(_repeated_defaultValues_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CommandArgumentDefinition other) {
    if (other == null) {
      return;
    }
    // A non-empty name from other replaces this one; an empty one leaves it.
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.Description.Length != 0) {
      Description = other.Description;
    }
    // Other's switches are appended after this definition's switches.
    switches_.Add(other.switches_);
    // A false flag in other never clears a true flag here: merging true with false stays true, so
    // a merge can set these flags but not unset them.
    if (other.IsMandatory != false) {
      IsMandatory = other.IsMandatory;
    }
    if (other.IsFlag != false) {
      IsFlag = other.IsFlag;
    }
    if (other.AllowMultiple != false) {
      AllowMultiple = other.AllowMultiple;
    }
    // Default values are appended, so merging two definitions with the same defaults lists each
    // default twice.
    defaultValues_.Add(other.defaultValues_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          Name = input.ReadString();
          break;
        }
        case 18: {
          Description = input.ReadString();
          break;
        }
        case 26: {
          // Each tag-26 entry appends one switch in input order.
          switches_.AddEntriesFrom(input, _repeated_switches_codec);
          break;
        }
        case 32: {
          // ReadBool treats any nonzero varint as true.
          IsMandatory = input.ReadBool();
          break;
        }
        case 40: {
          IsFlag = input.ReadBool();
          break;
        }
        case 48: {
          AllowMultiple = input.ReadBool();
          break;
        }
        case 58: {
          // Each tag-58 entry appends one default value.
          defaultValues_.AddEntriesFrom(input, _repeated_defaultValues_codec);
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class CommandResponse : pb::IMessage<CommandResponse> {
  /// <summary>
  /// Parser for the response message, which carries a result for a command together with its id,
  /// flags, schema and session id.
  /// </summary>
  private static readonly pb::MessageParser<CommandResponse> _parser = new pb::MessageParser<CommandResponse>(() => new CommandResponse());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CommandResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 7 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[7]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandResponse() {
  }

  /// <summary>
  /// Copies all nine fields: the structured-data list is deep-cloned, each present payload message
  /// is cloned and null payloads stay null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandResponse(CommandResponse other) : this() {
    id_ = other.id_;
    isError_ = other.isError_;
    end_ = other.end_;
    type_ = other.type_;
    structuredData_ = other.structuredData_.Clone();
    textData_ = other.textData_ != null ? other.textData_.Clone() : null;
    tblData_ = other.tblData_ != null ? other.tblData_.Clone() : null;
    metricData_ = other.metricData_ != null ? other.metricData_.Clone() : null;
    sessionId_ = other.sessionId_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandResponse Clone() {
    return new CommandResponse(this);
  }

  public const int IdFieldNumber = 1;
  private int id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>
  /// Field numbers jump from 1 to 3. A field-2 tag in the input matches no case in MergeFrom and is
  /// skipped.
  /// </summary>
  public const int IsErrorFieldNumber = 3;
  private bool isError_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsError {
    get { return isError_; }
    set {
      isError_ = value;
    }
  }

  public const int EndFieldNumber = 4;
  /// <summary>
  /// Defaults to false and, like IsError, is written only when true.
  /// </summary>
  private bool end_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool End {
    get { return end_; }
    set {
      end_ = value;
    }
  }

  public const int TypeFieldNumber = 5;
  /// <summary>
  /// Schema.Text is the default and is left off the wire, as in CommandDefinition.
  /// </summary>
  private global::Petabridge.Cmd.Common.Serialization.Msg.Schema type_ = global::Petabridge.Cmd.Common.Serialization.Msg.Schema.Text;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Petabridge.Cmd.Common.Serialization.Msg.Schema Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  public const int StructuredDataFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6, length-delimited (6 × 8 + 2): each DataItem is a separate entry read back
  /// through DataItem.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Petabridge.Cmd.Common.Serialization.Msg.CommandResponse.Types.DataItem> _repeated_structuredData_codec
      = pb::FieldCodec.ForMessage(50, global::Petabridge.Cmd.Common.Serialization.Msg.CommandResponse.Types.DataItem.Parser);
  /// <summary>
  /// Items keep their order; several items may share a Key, since nothing here checks for that.
  /// </summary>
  private readonly pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandResponse.Types.DataItem> structuredData_ = new pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandResponse.Types.DataItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandResponse.Types.DataItem> StructuredData {
    get { return structuredData_; }
  }

  public const int TextDataFieldNumber = 7;
  /// <summary>
  /// TextData, TblData and MetricData are independent nullable sub-messages. Any number of them can
  /// be set at once, each present one is written, and none is tied to the value of Type.
  /// </summary>
  private global::Petabridge.Cmd.Common.Serialization.Msg.TextData textData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Petabridge.Cmd.Common.Serialization.Msg.TextData TextData {
    get { return textData_; }
    set {
      textData_ = value;
    }
  }

  public const int TblDataFieldNumber = 8;
  private global::Petabridge.Cmd.Common.Serialization.Msg.TabularData tblData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Petabridge.Cmd.Common.Serialization.Msg.TabularData TblData {
    get { return tblData_; }
    set {
      tblData_ = value;
    }
  }

  public const int MetricDataFieldNumber = 9;
  private global::Petabridge.Cmd.Common.Serialization.Msg.MetricData metricData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Petabridge.Cmd.Common.Serialization.Msg.MetricData MetricData {
    get { return metricData_; }
    set {
      metricData_ = value;
    }
  }

  public const int SessionIdFieldNumber = 10;
  /// <summary>
  /// A 64-bit value; 0 is the default and is not written.
  /// </summary>
  private long sessionId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long SessionId {
    get { return sessionId_; }
    set {
      sessionId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CommandResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CommandResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // All nine fields are compared in field order, scalar ones first, and the first difference
    // returns false.
    if (Id != other.Id) return false;
    if (IsError != other.IsError) return false;
    if (End != other.End) return false;
    if (Type != other.Type) return false;
    if(!structuredData_.Equals(other.structuredData_)) return false;
    // Each payload compares through object.Equals, so null against null is equal and null against
    // an empty payload is not.
    if (!object.Equals(TextData, other.TextData)) return false;
    if (!object.Equals(TblData, other.TblData)) return false;
    if (!object.Equals(MetricData, other.MetricData)) return false;
    if (SessionId != other.SessionId) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Every non-default field XORs in its hash, including each present payload, keeping the hash
    // in line with Equals.
    if (Id != 0) hash ^= Id.GetHashCode();
    if (IsError != false) hash ^= IsError.GetHashCode();
    if (End != false) hash ^= End.GetHashCode();
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.Schema.Text) hash ^= Type.GetHashCode();
    hash ^= structuredData_.GetHashCode();
    if (textData_ != null) hash ^= TextData.GetHashCode();
    if (tblData_ != null) hash ^= TblData.GetHashCode();
    if (metricData_ != null) hash ^= MetricData.GetHashCode();
    // long.GetHashCode folds the high and low 32 bits together, so the whole 64-bit id affects the
    // hash.
    if (SessionId != 0L) hash ^= SessionId.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes fields 1 and 3 through 10 in number order; field 2 never appears.
    if (Id != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Id);
    }
    if (IsError != false) {
      // Tag 24 is field 3 as a varint (3 × 8 + 0); End uses tag 32, field 4.
      output.WriteRawTag(24);
      output.WriteBool(IsError);
    }
    if (End != false) {
      output.WriteRawTag(32);
      output.WriteBool(End);
    }
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.Schema.Text) {
      // Tag 40 is field 5 as a varint (5 × 8 + 0).
      output.WriteRawTag(40);
      output.WriteEnum((int) Type);
    }
    // Structured items go out as tag-50 entries, one per item.
    structuredData_.WriteTo(output, _repeated_structuredData_codec);
    if (textData_ != null) {
      // Tags 58, 66 and 74 are fields 7, 8 and 9, each length-delimited (n × 8 + 2).
      output.WriteRawTag(58);
      output.WriteMessage(TextData);
    }
    if (tblData_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(TblData);
    }
    if (metricData_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(MetricData);
    }
    if (SessionId != 0L) {
      // Tag 80 is field 10 as a varint (10 × 8 + 0); it still fits in one byte because 80 is below
      // 128.
      output.WriteRawTag(80);
      output.WriteInt64(SessionId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Example: Id 5, End true and a TextData holding "ok" come to (1 + 1) + (1 + 1) + (1 + 1 + 4)
    // = 10 bytes, where 4 is the TextData's own size: tag, length and two bytes.
    int size = 0;
    if (Id != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
    }
    if (IsError != false) {
      size += 1 + 1;
    }
    if (End != false) {
      size += 1 + 1;
    }
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.Schema.Text) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    // The list total already counts a tag byte and a length prefix for each item.
    size += structuredData_.CalculateSize(_repeated_structuredData_codec);
    if (textData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextData);
    }
    if (tblData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TblData);
    }
    if (metricData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MetricData);
    }
    if (SessionId != 0L) {
      // ComputeInt64Size is 1 byte for 0–127 and 10 bytes for any negative id.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SessionId);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CommandResponse other) {
    if (other == null) {
      return;
    }
    if (other.Id != 0) {
      Id = other.Id;
    }
    if (other.IsError != false) {
      IsError = other.IsError;
    }
    if (other.End != false) {
      End = other.End;
    }
    if (other.Type != global::Petabridge.Cmd.Common.Serialization.Msg.Schema.Text) {
      Type = other.Type;
    }
    // Structured items are appended, so items with the same Key from both responses are both kept.
    structuredData_.Add(other.structuredData_);
    if (other.textData_ != null) {
      // A missing payload is created empty before the merge, so a present payload in other always
      // leaves a non-null payload here.
      if (textData_ == null) {
        TextData = new global::Petabridge.Cmd.Common.Serialization.Msg.TextData();
      }
      TextData.MergeFrom(other.TextData);
    }
    if (other.tblData_ != null) {
      if (tblData_ == null) {
        TblData = new global::Petabridge.Cmd.Common.Serialization.Msg.TabularData();
      }
      TblData.MergeFrom(other.TblData);
    }
    if (other.metricData_ != null) {
      if (metricData_ == null) {
        MetricData = new global::Petabridge.Cmd.Common.Serialization.Msg.MetricData();
      }
      MetricData.MergeFrom(other.MetricData);
    }
    // A session id of 0 in other never clears this response's id.
    if (other.SessionId != 0L) {
      SessionId = other.SessionId;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Same tag loop as the other messages: read until ReadTag returns 0 and skip anything without
    // a case.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          Id = input.ReadInt32();
          break;
        }
        case 24: {
          IsError = input.ReadBool();
          break;
        }
        case 32: {
          End = input.ReadBool();
          break;
        }
        case 40: {
          Type = (global::Petabridge.Cmd.Common.Serialization.Msg.Schema) input.ReadEnum();
          break;
        }
        case 50: {
          // Each tag-50 occurrence parses and appends one DataItem.
          structuredData_.AddEntriesFrom(input, _repeated_structuredData_codec);
          break;
        }
        case 58: {
          // A repeated field 7 merges into the TextData created for the first occurrence, so the
          // last non-empty Msg wins.
          if (textData_ == null) {
            TextData = new global::Petabridge.Cmd.Common.Serialization.Msg.TextData();
          }
          input.ReadMessage(TextData);
          break;
        }
        case 66: {
          if (tblData_ == null) {
            // A repeated field 8 merges into the existing TabularData, appending its rows.
            TblData = new global::Petabridge.Cmd.Common.Serialization.Msg.TabularData();
          }
          input.ReadMessage(TblData);
          break;
        }
        case 74: {
          if (metricData_ == null) {
            MetricData = new global::Petabridge.Cmd.Common.Serialization.Msg.MetricData();
          }
          input.ReadMessage(MetricData);
          break;
        }
        case 80: {
          // A later field-10 value replaces the earlier id.
          SessionId = input.ReadInt64();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the CommandResponse message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Types {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed partial class DataItem : pb::IMessage<DataItem> {
      /// <summary>
      /// A DataItem pairs a Key string with an ordered list of Values;
      /// CommandResponse.StructuredData holds a list of them.
      /// </summary>
      private static readonly pb::MessageParser<DataItem> _parser = new pb::MessageParser<DataItem>(() => new DataItem());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<DataItem> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Its descriptor is the first nested type of CommandResponse's descriptor, not an entry of
        // the file-level list, so it depends on CommandResponse's descriptor being resolved first.
        get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandResponse.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DataItem() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DataItem(DataItem other) : this() {
        // Key is shared as an immutable string; the values list is cloned.
        key_ = other.key_;
        values_ = other.values_.Clone();
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DataItem Clone() {
        return new DataItem(this);
      }

      public const int KeyFieldNumber = 1;
      private string key_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string Key {
        get { return key_; }
        set {
          // Null throws ArgumentNullException, keeping Key non-null for the Length checks below.
          key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      public const int ValuesFieldNumber = 2;
      /// <summary>
      /// Tag 18 is field 2, length-delimited (2 × 8 + 2): each value is a separate string entry.
      /// </summary>
      private static readonly pb::FieldCodec<string> _repeated_values_codec
          = pb::FieldCodec.ForString(18);
      private readonly pbc::RepeatedField<string> values_ = new pbc::RepeatedField<string>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<string> Values {
        get { return values_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as DataItem);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(DataItem other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Key and values both count, and values compare in order, so the same values reordered
        // make a different item.
        if (Key != other.Key) return false;
        if(!values_.Equals(other.values_)) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        int hash = 1;
        // An empty Key adds nothing to the hash, the same rule WriteTo uses to leave it out.
        if (Key.Length != 0) hash ^= Key.GetHashCode();
        hash ^= values_.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void WriteTo(pb::CodedOutputStream output) {
        // An item with an empty Key still writes its values, and a reader gets Key "" back.
        if (Key.Length != 0) {
          output.WriteRawTag(10);
          output.WriteString(Key);
        }
        values_.WriteTo(output, _repeated_values_codec);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        int size = 0;
        if (Key.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
        }
        // Example: Key "k" with values ["1", "22"] takes (1 + 1 + 1) + (1 + 1 + 1) + (1 + 1 + 2) =
        // 10 bytes.
        size += values_.CalculateSize(_repeated_values_codec);
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(DataItem other) {
        if (other == null) {
          return;
        }
        if (other.Key.Length != 0) {
          // A non-empty Key from other replaces this one; values are appended on the next line.
          Key = other.Key;
        }
        values_.Add(other.values_);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              input.SkipLastField();
              break;
            case 10: {
              Key = input.ReadString();
              break;
            }
            case 18: {
              // Each tag-18 entry appends one value.
              values_.AddEntriesFrom(input, _repeated_values_codec);
              break;
            }
          }
        }
      }

    }

  }
  #endregion

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class TextData : pb::IMessage<TextData> {
  /// <summary>
  /// Carries one text string as a response payload; CommandResponse holds it as optional field 7.
  /// </summary>
  private static readonly pb::MessageParser<TextData> _parser = new pb::MessageParser<TextData>(() => new TextData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<TextData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 8 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TextData() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TextData(TextData other) : this() {
    // A single immutable string, so this copy is already complete.
    msg_ = other.msg_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TextData Clone() {
    return new TextData(this);
  }

  public const int MsgFieldNumber = 1;
  /// <summary>
  /// Empty by default and never null.
  /// </summary>
  private string msg_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Msg {
    get { return msg_; }
    set {
      msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as TextData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(TextData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Ordinal string comparison, so case and exact characters matter.
    if (Msg != other.Msg) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (Msg.Length != 0) hash ^= Msg.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty Msg writes nothing. Inside CommandResponse a present but empty TextData still costs
    // 2 bytes (tag 58 and length 0) and reads back as a present, empty TextData rather than null.
    if (Msg.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Msg);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Msg.Length != 0) {
      // Msg "hello" costs 1 + 1 + 5 = 7 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(TextData other) {
    if (other == null) {
      return;
    }
    // Merging replaces the text and never concatenates it; an empty incoming Msg leaves the
    // current text in place.
    if (other.Msg.Length != 0) {
      Msg = other.Msg;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A later field-1 value replaces the earlier text.
          Msg = input.ReadString();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class TabularData : pb::IMessage<TabularData> {
  /// <summary>
  /// Holds an ordered list of rows, each row a map from column name to value; CommandResponse holds
  /// it as optional field 8.
  /// </summary>
  private static readonly pb::MessageParser<TabularData> _parser = new pb::MessageParser<TabularData>(() => new TabularData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<TabularData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 9 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TabularData() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TabularData(TabularData other) : this() {
    // Cloning the row list also clones each row and its map.
    rows_ = other.rows_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TabularData Clone() {
    return new TabularData(this);
  }

  public const int RowsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1, length-delimited (1 × 8 + 2): each row is written as its own entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Types.TabularDataRow> _repeated_rows_codec
      = pb::FieldCodec.ForMessage(10, global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Types.TabularDataRow.Parser);
  /// <summary>
  /// Row order is kept as added or parsed. Rows need not share the same columns, since nothing here
  /// checks them against a TableDefinition.
  /// </summary>
  private readonly pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Types.TabularDataRow> rows_ = new pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Types.TabularDataRow>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Types.TabularDataRow> Rows {
    get { return rows_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as TabularData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(TabularData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Rows compare in order, each through TabularDataRow.Equals.
    if(!rows_.Equals(other.rows_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= rows_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes each row as a tag-10 entry; a table with no rows writes zero bytes.
    rows_.WriteTo(output, _repeated_rows_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    // Each row costs a tag byte, a length prefix and the row's own map size.
    size += rows_.CalculateSize(_repeated_rows_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(TabularData other) {
    if (other == null) {
      return;
    }
    // Rows from other are appended as the same objects after this table's rows.
    rows_.Add(other.rows_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // Each tag-10 entry parses and appends one row.
          rows_.AddEntriesFrom(input, _repeated_rows_codec);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the TabularData message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Types {
    internal sealed partial class TabularDataRow : pb::IMessage<TabularDataRow> {
      /// <summary>
      /// A row maps column names to string values; TabularData.Rows holds the rows in order.
      /// </summary>
      private static readonly pb::MessageParser<TabularDataRow> _parser = new pb::MessageParser<TabularDataRow>(() => new TabularDataRow());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<TabularDataRow> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // The first nested type of TabularData's descriptor.
        get { return global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public TabularDataRow() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public TabularDataRow(TabularDataRow other) : this() {
        // Keys and values are immutable strings, so the cloned map is independent of the source.
        columns_ = other.columns_.Clone();
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public TabularDataRow Clone() {
        return new TabularDataRow(this);
      }

      public const int ColumnsFieldNumber = 1;
      /// <summary>
      /// Each map entry is written as a tag-10 length-delimited entry holding the key under tag 10
      /// (field 1 × 8 + 2) and the value under tag 18 (field 2 × 8 + 2); the final 10 is the
      /// entry's own tag within the row.
      /// </summary>
      private static readonly pbc::MapField<string, string>.Codec _map_columns_codec
          = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForString(18), 10);
      /// <summary>
      /// Holds at most one value per column name, because a map keeps each key once.
      /// </summary>
      private readonly pbc::MapField<string, string> columns_ = new pbc::MapField<string, string>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::MapField<string, string> Columns {
        get { return columns_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as TabularDataRow);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(TabularDataRow other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Map equality ignores entry order: two rows with the same column/value pairs are equal.
        if (!Columns.Equals(other.Columns)) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        int hash = 1;
        // The map's hash does not depend on entry order either, so equal rows hash alike.
        hash ^= Columns.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void WriteTo(pb::CodedOutputStream output) {
        // Example: {"a": "1"} writes tag 10, length 6, then key tag 10, length 1, "a", value tag
        // 18, length 1, "1", which is 8 bytes in all, matching CalculateSize.
        columns_.WriteTo(output, _map_columns_codec);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        int size = 0;
        size += columns_.CalculateSize(_map_columns_codec);
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(TabularDataRow other) {
        if (other == null) {
          return;
        }
        // Copies other's column entries into this row's map.
        columns_.Add(other.columns_);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              input.SkipLastField();
              break;
            case 10: {
              // Each tag-10 entry adds one key/value pair; if a key repeats in the input, the
              // later value replaces the earlier one.
              columns_.AddEntriesFrom(input, _map_columns_codec);
              break;
            }
          }
        }
      }

    }

  }
  #endregion

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class MetricData : pb::IMessage<MetricData> {
  /// <summary>
  /// Carries one metric sample: a type, a timestamp, a counter value and a gauge value;
  /// CommandResponse holds it as optional field 9.
  /// </summary>
  private static readonly pb::MessageParser<MetricData> _parser = new pb::MessageParser<MetricData>(() => new MetricData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MetricData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 10 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MetricData() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MetricData(MetricData other) : this() {
    // All four fields are value types, so this copy is complete.
    type_ = other.type_;
    timestamp_ = other.timestamp_;
    counterValue_ = other.counterValue_;
    gaugeValue_ = other.gaugeValue_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MetricData Clone() {
    return new MetricData(this);
  }

  public const int TypeFieldNumber = 1;
  /// <summary>
  /// MetricType.Counter is the default and is left off the wire.
  /// </summary>
  private global::Petabridge.Cmd.Common.Serialization.Msg.MetricType type_ = global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Counter;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Petabridge.Cmd.Common.Serialization.Msg.MetricType Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  public const int TimestampFieldNumber = 2;
  /// <summary>
  /// A raw long with no unit fixed by this class; 0 means unset and is not written.
  /// </summary>
  private long timestamp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long Timestamp {
    get { return timestamp_; }
    set {
      timestamp_ = value;
    }
  }

  public const int CounterValueFieldNumber = 3;
  /// <summary>
  /// Stored as a 64-bit integer and written as a varint; 0 is not written.
  /// </summary>
  private long counterValue_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long CounterValue {
    get { return counterValue_; }
    set {
      counterValue_ = value;
    }
  }

  public const int GaugeValueFieldNumber = 4;
  /// <summary>
  /// Stored as a double; 0 is not written and any other value takes a fixed 8 bytes.
  /// </summary>
  private double gaugeValue_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double GaugeValue {
    get { return gaugeValue_; }
    set {
      gaugeValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as MetricData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(MetricData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields compare by value in field order; the gauge compares with the double != operator.
    if (Type != other.Type) return false;
    if (Timestamp != other.Timestamp) return false;
    if (CounterValue != other.CounterValue) return false;
    if (GaugeValue != other.GaugeValue) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Counter) hash ^= Type.GetHashCode();
    if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
    if (CounterValue != 0L) hash ^= CounterValue.GetHashCode();
    // A zero gauge adds nothing to the hash, the same rule WriteTo uses to leave it out.
    if (GaugeValue != 0D) hash ^= GaugeValue.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 as a varint (1 × 8 + 0); tags 16 and 24 below are fields 2 and 3 the same
    // way.
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Counter) {
      output.WriteRawTag(8);
      output.WriteEnum((int) Type);
    }
    if (Timestamp != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(Timestamp);
    }
    if (CounterValue != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(CounterValue);
    }
    if (GaugeValue != 0D) {
      // Tag 33 is field 4 with the fixed 64-bit wire type (4 × 8 + 1): the double goes out as 8
      // little-endian bytes. A negative zero compares equal to 0D, so it is also left out and
      // reads back as 0.
      output.WriteRawTag(33);
      output.WriteDouble(GaugeValue);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Counter) {
      // Example: Type Counter, Timestamp 100 and GaugeValue 1.5 take 0 + (1 + 1) + (1 + 8) = 11
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    if (Timestamp != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
    }
    if (CounterValue != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CounterValue);
    }
    if (GaugeValue != 0D) {
      // A double always costs its tag byte plus 8 bytes, whatever its value.
      size += 1 + 8;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MetricData other) {
    if (other == null) {
      return;
    }
    // Each field from other is taken only when non-default, so merging cannot reset a value to
    // Counter, 0 or 0.0.
    if (other.Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Counter) {
      Type = other.Type;
    }
    if (other.Timestamp != 0L) {
      Timestamp = other.Timestamp;
    }
    if (other.CounterValue != 0L) {
      CounterValue = other.CounterValue;
    }
    if (other.GaugeValue != 0D) {
      GaugeValue = other.GaugeValue;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // Writes the backing field directly; since the Type setter does no checks, the result is
          // the same as going through it.
          type_ = (global::Petabridge.Cmd.Common.Serialization.Msg.MetricType) input.ReadEnum();
          break;
        }
        case 16: {
          Timestamp = input.ReadInt64();
          break;
        }
        case 24: {
          CounterValue = input.ReadInt64();
          break;
        }
        case 33: {
          // ReadDouble reads exactly 8 bytes; only field 4 with wire type 1 reaches this case.
          GaugeValue = input.ReadDouble();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class Command : pb::IMessage<Command> {
  /// <summary>
  /// Parser for the command message: module and name strings, a list of switch/value arguments and
  /// a 64-bit session id.
  /// </summary>
  private static readonly pb::MessageParser<Command> _parser = new pb::MessageParser<Command>(() => new Command());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<Command> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 11 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[11]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Command() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Command(Command other) : this() {
    // Strings and the session id are copied directly; the argument list is deep-cloned.
    module_ = other.module_;
    name_ = other.name_;
    arguments_ = other.arguments_.Clone();
    sessionId_ = other.sessionId_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Command Clone() {
    return new Command(this);
  }

  public const int ModuleFieldNumber = 1;
  /// <summary>
  /// Empty by default and never null; Name below follows the same rule.
  /// </summary>
  private string module_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Module {
    get { return module_; }
    set {
      module_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int NameFieldNumber = 2;
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int ArgumentsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3, length-delimited (3 × 8 + 2): each CommandArgument is a separate entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgument> _repeated_arguments_codec
      = pb::FieldCodec.ForMessage(26, global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgument.Parser);
  /// <summary>
  /// Arguments keep their order and the same switch may appear more than once; nothing here checks
  /// them against a CommandDefinition.
  /// </summary>
  private readonly pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgument> arguments_ = new pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgument>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Petabridge.Cmd.Common.Serialization.Msg.CommandArgument> Arguments {
    get { return arguments_; }
  }

  public const int SessionIdFieldNumber = 4;
  /// <summary>
  /// 0 is the default and is not written.
  /// </summary>
  private long sessionId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long SessionId {
    get { return sessionId_; }
    set {
      sessionId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as Command);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(Command other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Module and Name compare ordinally, arguments in order, then the session id.
    if (Module != other.Module) return false;
    if (Name != other.Name) return false;
    if(!arguments_.Equals(other.arguments_)) return false;
    if (SessionId != other.SessionId) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Each non-default field XORs in its hash, in line with Equals.
    if (Module.Length != 0) hash ^= Module.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    hash ^= arguments_.GetHashCode();
    if (SessionId != 0L) hash ^= SessionId.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty Module or Name is left out, and a reader gets "" back for it.
    if (Module.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Module);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    // Arguments come between Name and SessionId to keep field-number order.
    arguments_.WriteTo(output, _repeated_arguments_codec);
    if (SessionId != 0L) {
      // Tag 32 is field 4 as a varint (4 × 8 + 0).
      output.WriteRawTag(32);
      output.WriteInt64(SessionId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Example: Module "m", Name "run" and one argument of size 7 come to (1 + 1 + 1) + (1 + 1 + 3)
    // + (1 + 1 + 7) = 17 bytes.
    int size = 0;
    if (Module.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Module);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    size += arguments_.CalculateSize(_repeated_arguments_codec);
    if (SessionId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SessionId);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(Command other) {
    if (other == null) {
      return;
    }
    // Non-empty strings from other replace this command's values; empty ones leave them.
    if (other.Module.Length != 0) {
      Module = other.Module;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    // Other's arguments are appended after the existing ones as the same objects.
    arguments_.Add(other.arguments_);
    if (other.SessionId != 0L) {
      SessionId = other.SessionId;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          Module = input.ReadString();
          break;
        }
        case 18: {
          Name = input.ReadString();
          break;
        }
        case 26: {
          // Each tag-26 entry parses and appends one CommandArgument.
          arguments_.AddEntriesFrom(input, _repeated_arguments_codec);
          break;
        }
        case 32: {
          SessionId = input.ReadInt64();
          break;
        }
      }
    }
  }

}

/// <summary>
/// CommandArgument
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class CommandArgument : pb::IMessage<CommandArgument> {
  /// <summary>
  /// Holds one switch and its value for a Command, both plain strings with empty as the default.
  /// </summary>
  private static readonly pb::MessageParser<CommandArgument> _parser = new pb::MessageParser<CommandArgument>(() => new CommandArgument());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CommandArgument> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 12 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[12]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandArgument() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandArgument(CommandArgument other) : this() {
    // Both fields are immutable strings, so this copy is complete.
    switch_ = other.switch_;
    value_ = other.value_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandArgument Clone() {
    return new CommandArgument(this);
  }

  public const int SwitchFieldNumber = 1;
  /// <summary>
  /// Empty by default and never null.
  /// </summary>
  private string switch_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Switch {
    get { return switch_; }
    set {
      switch_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int ValueFieldNumber = 2;
  /// <summary>
  /// Empty by default; a switch given without a value is simply left as "".
  /// </summary>
  private string value_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Value {
    get { return value_; }
    set {
      value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CommandArgument);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CommandArgument other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Both strings compare ordinally.
    if (Switch != other.Switch) return false;
    if (Value != other.Value) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (Switch.Length != 0) hash ^= Switch.GetHashCode();
    if (Value.Length != 0) hash ^= Value.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // An argument with empty Switch and Value writes zero bytes, yet it is still a present list
    // entry in Command, costing 2 bytes there (tag 26 and length 0).
    if (Switch.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Switch);
    }
    if (Value.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Value);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Switch.Length != 0) {
      // Example: Switch "-n" with Value "5" takes (1 + 1 + 2) + (1 + 1 + 1) = 7 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Switch);
    }
    if (Value.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CommandArgument other) {
    if (other == null) {
      return;
    }
    if (other.Switch.Length != 0) {
      Switch = other.Switch;
    }
    // An empty Value in other leaves this Value unchanged, so a merge can never set it back to
    // empty.
    if (other.Value.Length != 0) {
      Value = other.Value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A later field-1 value replaces the earlier switch; field 2 below behaves the same way.
          Switch = input.ReadString();
          break;
        }
        case 18: {
          Value = input.ReadString();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class CloseSession : pb::IMessage<CloseSession> {
  /// <summary>
  /// Parser for a message that carries only a 64-bit session id.
  /// </summary>
  private static readonly pb::MessageParser<CloseSession> _parser = new pb::MessageParser<CloseSession>(() => new CloseSession());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CloseSession> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 13 of the file-level message list.
    get { return global::Petabridge.Cmd.Common.Serialization.Msg.CommandFormatsReflection.Descriptor.MessageTypes[13]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CloseSession() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CloseSession(CloseSession other) : this() {
    // A single value field, so this copy is complete.
    sessionId_ = other.sessionId_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CloseSession Clone() {
    return new CloseSession(this);
  }

  public const int SessionIdFieldNumber = 1;
  /// <summary>
  /// 0 is the default and writes nothing, so a CloseSession with id 0 serializes to zero bytes and
  /// cannot be told apart from an empty message.
  /// </summary>
  private long sessionId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long SessionId {
    get { return sessionId_; }
    set {
      sessionId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CloseSession);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CloseSession other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SessionId != other.SessionId) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Only a non-zero id affects the hash, so every instance with id 0 hashes to 1.
    if (SessionId != 0L) hash ^= SessionId.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (SessionId != 0L) {
      // Tag 8 is field 1 as a varint (1 × 8 + 0).
      output.WriteRawTag(8);
      output.WriteInt64(SessionId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (SessionId != 0L) {
      // Id 1 costs 1 + 1 = 2 bytes, id 300 costs 1 + 2 = 3, and any negative id costs 1 + 10.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SessionId);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CloseSession other) {
    if (other == null) {
      return;
    }
    // An id of 0 in other leaves the current id unchanged.
    if (other.SessionId != 0L) {
      SessionId = other.SessionId;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // A later field-1 value replaces the earlier id.
          SessionId = input.ReadInt64();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
