#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Petabridge.Cmd.Common.Serialization.Msg {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class TabularData : pb::IMessage<TabularData> {
  private static readonly pb::MessageParser<TabularData> _parser = new pb::MessageParser<TabularData>(() => new TabularData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<TabularData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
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
    rows_ = other.rows_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TabularData Clone() {
    return new TabularData(this);
  }

  public const int RowsFieldNumber = 1;
  private static readonly pb::FieldCodec<global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Types.TabularDataRow> _repeated_rows_codec
      = pb::FieldCodec.ForMessage(10, global::Petabridge.Cmd.Common.Serialization.Msg.TabularData.Types.TabularDataRow.Parser);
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
    rows_.WriteTo(output, _repeated_rows_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    size += rows_.CalculateSize(_repeated_rows_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(TabularData other) {
    if (other == null) {
      return;
    }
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
      private static readonly pb::MessageParser<TabularDataRow> _parser = new pb::MessageParser<TabularDataRow>(() => new TabularDataRow());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<TabularDataRow> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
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
        columns_ = other.columns_.Clone();
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public TabularDataRow Clone() {
        return new TabularDataRow(this);
      }

      public const int ColumnsFieldNumber = 1;
      private static readonly pbc::MapField<string, string>.Codec _map_columns_codec
          = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForString(18), 10);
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
        if (!Columns.Equals(other.Columns)) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        int hash = 1;
        hash ^= Columns.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void WriteTo(pb::CodedOutputStream output) {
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
  private static readonly pb::MessageParser<MetricData> _parser = new pb::MessageParser<MetricData>(() => new MetricData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MetricData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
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
  private global::Petabridge.Cmd.Common.Serialization.Msg.MetricType type_ = global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Unknown;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Petabridge.Cmd.Common.Serialization.Msg.MetricType Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  public const int TimestampFieldNumber = 2;
  private long timestamp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long Timestamp {
    get { return timestamp_; }
    set {
      timestamp_ = value;
    }
  }

  public const int CounterValueFieldNumber = 3;
  private long counterValue_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long CounterValue {
    get { return counterValue_; }
    set {
      counterValue_ = value;
    }
  }

  public const int GaugeValueFieldNumber = 4;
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
    if (Type != other.Type) return false;
    if (Timestamp != other.Timestamp) return false;
    if (CounterValue != other.CounterValue) return false;
    if (GaugeValue != other.GaugeValue) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Unknown) hash ^= Type.GetHashCode();
    if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
    if (CounterValue != 0L) hash ^= CounterValue.GetHashCode();
    if (GaugeValue != 0D) hash ^= GaugeValue.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Unknown) {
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
      output.WriteRawTag(33);
      output.WriteDouble(GaugeValue);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Unknown) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    if (Timestamp != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
    }
    if (CounterValue != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CounterValue);
    }
    if (GaugeValue != 0D) {
      size += 1 + 8;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MetricData other) {
    if (other == null) {
      return;
    }
    if (other.Type != global::Petabridge.Cmd.Common.Serialization.Msg.MetricType.Unknown) {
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
          GaugeValue = input.ReadDouble();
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
  private static readonly pb::MessageParser<CommandArgument> _parser = new pb::MessageParser<CommandArgument>(() => new CommandArgument());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CommandArgument> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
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
    switch_ = other.switch_;
    value_ = other.value_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CommandArgument Clone() {
    return new CommandArgument(this);
  }

  public const int SwitchFieldNumber = 1;
  private string switch_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Switch {
    get { return switch_; }
    set {
      switch_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int ValueFieldNumber = 2;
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

#endregion

}

#endregion Designer generated code
