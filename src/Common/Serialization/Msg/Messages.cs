/*
 * Declares two internal protobuf enums: each member's number is the value sent on the wire, and
 * its OriginalName attribute keeps the proto name for reflection.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Petabridge.Cmd.Common.Serialization.Msg {

  #region Enums
  /// <summary>
  /// Text is 0, so default(Schema) is Text.
  /// </summary>
  internal enum Schema {
    [pbr::OriginalName("TEXT")] Text = 0,
    [pbr::OriginalName("TABULAR")] Tabular = 1,
    [pbr::OriginalName("METRIC")] Metric = 2,
  }

  /// <summary>
  /// Counter is 0, so default(MetricType) is Counter.
  /// </summary>
  internal enum MetricType {
    [pbr::OriginalName("COUNTER")] Counter = 0,
    [pbr::OriginalName("GAUGE")] Gauge = 1,
    [pbr::OriginalName("TIMER")] Timer = 2,
  }

  #endregion

}

#endregion Designer generated code
