/*
 * Holds up to six sub-message slots, each a reference that is null when absent, and converts them
 * to and from the protobuf binary format. Serialization runs through WriteTo and CalculateSize.
 * Both visit the slots in field-number order and skip nulls. Parsing runs through Parser, which
 * creates an empty envelope and fills it via MergeFrom(CodedInputStream). Clone, Equals and
 * GetHashCode all walk the same six slots, so a new slot must be added to each of them and to both
 * MergeFrom overloads.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Type = System.Type;

namespace Petabridge.Cmd.Common.Serialization.Msg
{
  internal sealed class PbmEnvelope : IMessage<PbmEnvelope> {
    /// <summary>
    /// Field numbers fix the wire tags. With length-delimited wire type 2, tag = number &lt;&lt; 3
    /// | 2, so field 1 gives 10 and field 6 gives 50, the literals used in WriteTo and
    /// MergeFrom(CodedInputStream).
    /// </summary>
    public const int CommandDefFieldNumber = 1;
    private CommandDefinition commandDef_;
    public const int CommandFieldNumber = 2;
    private Command command_;
    public const int ResponseFieldNumber = 3;
    private CommandResponse response_;
    public const int AllPalettesFieldNumber = 4;
    private AllPalettes allPalettes_;
    public const int SinglePaletteFieldNumber = 5;
    private CommandPalette singlePalette_;
    public const int CloseSessionFieldNumber = 6;
    private CloseSession closeSession_;

    /// <summary>
    /// Shared parser whose factory supplies the empty envelope that parsing then fills.
    /// </summary>
    private static readonly MessageParser<PbmEnvelope> _parser = new MessageParser<PbmEnvelope>(() => new PbmEnvelope());

    [DebuggerNonUserCode]
    public static MessageParser<PbmEnvelope> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static MessageDescriptor Descriptor {
      // Uses the first message type registered in CommandFormatsReflection's file descriptor.
      get { return CommandFormatsReflection.Descriptor.MessageTypes[0]; }
    }

    [DebuggerNonUserCode]
    MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    public PbmEnvelope() {
    }

    [DebuggerNonUserCode]
    public PbmEnvelope(PbmEnvelope other) : this() {
      // Deep copy: each present sub-message is cloned and absent ones stay null, so later edits to
      // the copy never reach the source envelope.
      CommandDef = other.commandDef_ != null ? other.CommandDef.Clone() : null;
      Command = other.command_ != null ? other.Command.Clone() : null;
      Response = other.response_ != null ? other.Response.Clone() : null;
      AllPalettes = other.allPalettes_ != null ? other.AllPalettes.Clone() : null;
      SinglePalette = other.singlePalette_ != null ? other.SinglePalette.Clone() : null;
      CloseSession = other.closeSession_ != null ? other.CloseSession.Clone() : null;
    }

    [DebuggerNonUserCode]
    public PbmEnvelope Clone() {
      return new PbmEnvelope(this);
    }

    [DebuggerNonUserCode]
    public CommandDefinition CommandDef {
      get { return commandDef_; }
      set { commandDef_ = value; }
    }

    [DebuggerNonUserCode]
    public Command Command {
      get { return command_; }
      set { command_ = value; }
    }

    [DebuggerNonUserCode]
    public CommandResponse Response {
      get { return response_; }
      set { response_ = value; }
    }

    [DebuggerNonUserCode]
    public AllPalettes AllPalettes {
      get { return allPalettes_; }
      set { allPalettes_ = value; }
    }

    [DebuggerNonUserCode]
    public CommandPalette SinglePalette {
      get { return singlePalette_; }
      set { singlePalette_ = value; }
    }

    [DebuggerNonUserCode]
    public CloseSession CloseSession {
      get { return closeSession_; }
      set { closeSession_ = value; }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as PbmEnvelope);
    }

    [DebuggerNonUserCode]
    public bool Equals(PbmEnvelope other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals treats two nulls as equal and a null against a set slot as unequal, then
      // defers to the sub-message's own Equals.
      if (!object.Equals(CommandDef, other.CommandDef)) return false;
      if (!object.Equals(Command, other.Command)) return false;
      if (!object.Equals(Response, other.Response)) return false;
      if (!object.Equals(AllPalettes, other.AllPalettes)) return false;
      if (!object.Equals(SinglePalette, other.SinglePalette)) return false;
      if (!object.Equals(CloseSession, other.CloseSession)) return false;
      return true;
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each set slot, so an empty envelope hashes to 1. Equal
      // envelopes hash alike because Equals compares the same slots.
      int hash = 1;
      if (commandDef_ != null) hash ^= CommandDef.GetHashCode();
      if (command_ != null) hash ^= Command.GetHashCode();
      if (response_ != null) hash ^= Response.GetHashCode();
      if (allPalettes_ != null) hash ^= AllPalettes.GetHashCode();
      if (singlePalette_ != null) hash ^= SinglePalette.GetHashCode();
      if (closeSession_ != null) hash ^= CloseSession.GetHashCode();
      return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
      return JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output) {
      // Each set slot is written as a one-byte tag followed by the length-prefixed sub-message. A
      // null slot writes nothing, so an empty envelope serializes to zero bytes.
      if (commandDef_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(CommandDef);
      }
      if (command_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Command);
      }
      if (response_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Response);
      }
      if (allPalettes_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(AllPalettes);
      }
      if (singlePalette_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(SinglePalette);
      }
      if (closeSession_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(CloseSession);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      // Each present slot costs one tag byte, because every tag is below 128 and fits in one
      // varint byte. ComputeMessageSize adds the length prefix and the body. This must stay in
      // step with WriteTo.
      if (commandDef_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(CommandDef);
      if (command_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Command);
      if (response_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Response);
      if (allPalettes_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(AllPalettes);
      if (singlePalette_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(SinglePalette);
      if (closeSession_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(CloseSession);
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(PbmEnvelope other) {
      // A null source leaves this envelope unchanged.
      if (other == null) return;
      if (other.commandDef_ != null) {
        // Sub-messages are merged field by field into an existing instance, created on demand,
        // rather than being replaced.
        if (commandDef_ == null) commandDef_ = new CommandDefinition();
        CommandDef.MergeFrom(other.CommandDef);
      }
      if (other.command_ != null) {
        if (command_ == null) command_ = new Command();
        Command.MergeFrom(other.Command);
      }
      if (other.response_ != null) {
        if (response_ == null) response_ = new CommandResponse();
        Response.MergeFrom(other.Response);
      }
      if (other.allPalettes_ != null) {
        if (allPalettes_ == null) allPalettes_ = new AllPalettes();
        AllPalettes.MergeFrom(other.AllPalettes);
      }
      if (other.singlePalette_ != null) {
        if (singlePalette_ == null) singlePalette_ = new CommandPalette();
        SinglePalette.MergeFrom(other.SinglePalette);
      }
      if (other.closeSession_ != null) {
        if (closeSession_ == null) closeSession_ = new CloseSession();
        CloseSession.MergeFrom(other.CloseSession);
      }
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          case 10:
            // If the same tag appears twice, the second occurrence merges into the instance built
            // by the first, matching how MergeFrom(PbmEnvelope) combines slots.
            if (commandDef_ == null) commandDef_ = new CommandDefinition();
            input.ReadMessage(commandDef_);
            break;
          case 18:
            if (command_ == null) command_ = new Command();
            input.ReadMessage(command_);
            break;
          case 26:
            if (response_ == null) response_ = new CommandResponse();
            input.ReadMessage(response_);
            break;
          case 34:
            if (allPalettes_ == null) allPalettes_ = new AllPalettes();
            input.ReadMessage(allPalettes_);
            break;
          case 42:
            if (singlePalette_ == null) singlePalette_ = new CommandPalette();
            input.ReadMessage(singlePalette_);
            break;
          case 50:
            if (closeSession_ == null) closeSession_ = new CloseSession();
            input.ReadMessage(closeSession_);
            break;
          default:
            // Unknown tags are skipped and not kept, so re-serializing this envelope drops them.
            input.SkipLastField();
            break;
        }
      }
    }
  }
  
}
