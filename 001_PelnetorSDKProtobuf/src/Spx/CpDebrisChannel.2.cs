/*
 * Holds one debris channel's settings as a protobuf message: a text id, an integer enabled flag
 * and eight optional sub-messages, each carrying one processing stage's configuration from clutter
 * map through MHT tracking. WriteTo and CalculateSize serialise an instance, emitting only
 * non-default fields in field-number order. The stream MergeFrom reads the message back tag by
 * tag. The copy constructor and both MergeFrom overloads create sub-messages lazily and clone or
 * merge them field by field, so this class never stores another instance's nested objects. Fields
 * unknown to this schema are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  #region Messages
  /// <summary>
  /// All control parameters for each debris channel
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class CpDebrisChannel : pb::IMessage<CpDebrisChannel> {
    /// <summary>
    /// Single shared parser; its factory returns an empty instance that parsing then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<CpDebrisChannel> _parser = new pb::MessageParser<CpDebrisChannel>(() => new CpDebrisChannel());
    /// <summary>
    /// Holds wire fields whose tags match no case in MergeFrom; stays null until one arrives, and
    /// is written after the known fields so a parse and rewrite keeps them.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CpDebrisChannel> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects the first message type in the CpdebrischannelReflection file descriptor,
      // so the order of messages in that descriptor decides which type this returns.
      get { return global::Pelnetor.SDK.Protobuf.Spx.CpdebrischannelReflection.Descriptor.MessageTypes[0]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpDebrisChannel() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpDebrisChannel(CpDebrisChannel other) : this() {
      // Deep copy: scalars are copied by value, each non-null sub-message is cloned so later edits
      // to the copy never reach the source, and null sub-messages stay null.
      id_ = other.id_;
      enabled_ = other.enabled_;
      cluttermapconfig_ = other.cluttermapconfig_ != null ? other.cluttermapconfig_.Clone() : null;
      cluttercombineconfig_ = other.cluttercombineconfig_ != null ? other.cluttercombineconfig_.Clone() : null;
      thresholdingconfig_ = other.thresholdingconfig_ != null ? other.thresholdingconfig_.Clone() : null;
      scantoscanintegrationconfig_ = other.scantoscanintegrationconfig_ != null ? other.scantoscanintegrationconfig_.Clone() : null;
      areablankingconfig_ = other.areablankingconfig_ != null ? other.areablankingconfig_.Clone() : null;
      plotextractionconfig_ = other.plotextractionconfig_ != null ? other.plotextractionconfig_.Clone() : null;
      plotmergingconfig_ = other.plotmergingconfig_ != null ? other.plotmergingconfig_.Clone() : null;
      mhttrackerconfig_ = other.mhttrackerconfig_ != null ? other.mhttrackerconfig_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpDebrisChannel Clone() {
      // Delegates to the copy constructor, so a clone is as deep as that copy.
      return new CpDebrisChannel(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string rather than null; the setter keeps it non-null, which lets
    /// hashing, writing and sizing use Id.Length with no null check.
    /// </summary>
    private string id_ = "";
    /// <summary>
    /// The processed debris channel id (ie. 1-clutter, 2-drone)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so a null assignment fails here
        // rather than later during serialisation.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "enabled" field.</summary>
    public const int EnabledFieldNumber = 2;
    /// <summary>
    /// Plain int, not bool: any non-zero value is written to the wire, while 0 is the default that
    /// WriteTo omits and MergeFrom cannot copy over an existing value.
    /// </summary>
    private int enabled_;
    /// <summary>
    /// Is there any data to process for this debris channel
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Enabled {
      get { return enabled_; }
      set {
        enabled_ = value;
      }
    }

    /// <summary>Field number for the "cluttermapconfig" field.</summary>
    public const int CluttermapconfigFieldNumber = 3;
    /// <summary>
    /// Each sub-message field is null until set, parsed or merged; null means absent and is skipped
    /// by WriteTo, CalculateSize and GetHashCode.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap cluttermapconfig_;
    /// <summary>
    /// Clutter map specific time constants and scalars
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap Cluttermapconfig {
      get { return cluttermapconfig_; }
      set {
        // Stores the given reference without copying, so the caller and this message share the
        // object afterwards; null is allowed and clears the field.
        cluttermapconfig_ = value;
      }
    }

    /// <summary>Field number for the "cluttercombineconfig" field.</summary>
    public const int CluttercombineconfigFieldNumber = 4;
    private global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine cluttercombineconfig_;
    /// <summary>
    /// Clutter map and site shadow clutter combine function
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine Cluttercombineconfig {
      get { return cluttercombineconfig_; }
      set {
        cluttercombineconfig_ = value;
      }
    }

    /// <summary>Field number for the "thresholdingconfig" field.</summary>
    public const int ThresholdingconfigFieldNumber = 5;
    private global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding thresholdingconfig_;
    /// <summary>
    /// Clutter threshold processing
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding Thresholdingconfig {
      get { return thresholdingconfig_; }
      set {
        thresholdingconfig_ = value;
      }
    }

    /// <summary>Field number for the "scantoscanintegrationconfig" field.</summary>
    public const int ScantoscanintegrationconfigFieldNumber = 6;
    private global::Pelnetor.SDK.Protobuf.Spx.CpScanToScanIntegration scantoscanintegrationconfig_;
    /// <summary>
    /// Scan to scan integration processing
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpScanToScanIntegration Scantoscanintegrationconfig {
      get { return scantoscanintegrationconfig_; }
      set {
        scantoscanintegrationconfig_ = value;
      }
    }

    /// <summary>Field number for the "areablankingconfig" field.</summary>
    public const int AreablankingconfigFieldNumber = 7;
    private global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking areablankingconfig_;
    /// <summary>
    /// Area/location based area blanking processing
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking Areablankingconfig {
      get { return areablankingconfig_; }
      set {
        areablankingconfig_ = value;
      }
    }

    /// <summary>Field number for the "plotextractionconfig" field.</summary>
    public const int PlotextractionconfigFieldNumber = 8;
    private global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction plotextractionconfig_;
    /// <summary>
    /// Plot extraction configuration
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction Plotextractionconfig {
      get { return plotextractionconfig_; }
      set {
        plotextractionconfig_ = value;
      }
    }

    /// <summary>Field number for the "plotmergingconfig" field.</summary>
    public const int PlotmergingconfigFieldNumber = 9;
    private global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging plotmergingconfig_;
    /// <summary>
    /// Plot merging and formation parameters
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging Plotmergingconfig {
      get { return plotmergingconfig_; }
      set {
        plotmergingconfig_ = value;
      }
    }

    /// <summary>Field number for the "mhttrackerconfig" field.</summary>
    public const int MhttrackerconfigFieldNumber = 10;
    private global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker mhttrackerconfig_;
    /// <summary>
    /// MHT tracker configuration
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker Mhttrackerconfig {
      get { return mhttrackerconfig_; }
      set {
        mhttrackerconfig_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An argument of any other type becomes null through the 'as' cast and therefore compares
      // unequal.
      return Equals(other as CpDebrisChannel);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CpDebrisChannel other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Ids compare by string value; sub-messages go through object.Equals, so two nulls are equal
      // and null against a set field is not.
      if (Id != other.Id) return false;
      if (Enabled != other.Enabled) return false;
      if (!object.Equals(Cluttermapconfig, other.Cluttermapconfig)) return false;
      if (!object.Equals(Cluttercombineconfig, other.Cluttercombineconfig)) return false;
      if (!object.Equals(Thresholdingconfig, other.Thresholdingconfig)) return false;
      if (!object.Equals(Scantoscanintegrationconfig, other.Scantoscanintegrationconfig)) return false;
      if (!object.Equals(Areablankingconfig, other.Areablankingconfig)) return false;
      if (!object.Equals(Plotextractionconfig, other.Plotextractionconfig)) return false;
      if (!object.Equals(Plotmergingconfig, other.Plotmergingconfig)) return false;
      if (!object.Equals(Mhttrackerconfig, other.Mhttrackerconfig)) return false;
      // Resolves to the static object.Equals, so two null unknown-field sets are equal; messages
      // with identical known fields still differ if only one carried extra wire data.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a scalar left at its default (empty
      // id, Enabled 0) contributes nothing, consistent with WriteTo omitting it.
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (Enabled != 0) hash ^= Enabled.GetHashCode();
      if (cluttermapconfig_ != null) hash ^= Cluttermapconfig.GetHashCode();
      if (cluttercombineconfig_ != null) hash ^= Cluttercombineconfig.GetHashCode();
      if (thresholdingconfig_ != null) hash ^= Thresholdingconfig.GetHashCode();
      if (scantoscanintegrationconfig_ != null) hash ^= Scantoscanintegrationconfig.GetHashCode();
      if (areablankingconfig_ != null) hash ^= Areablankingconfig.GetHashCode();
      if (plotextractionconfig_ != null) hash ^= Plotextractionconfig.GetHashCode();
      if (plotmergingconfig_ != null) hash ^= Plotmergingconfig.GetHashCode();
      if (mhttrackerconfig_ != null) hash ^= Mhttrackerconfig.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is prefixed by a one-byte tag equal to field number times 8 plus wire type: 10
      // is field 1 length-delimited, 16 is field 2 as a varint, and 26 through 82 are fields 3 to
      // 10 length-delimited.
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (Enabled != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Enabled);
      }
      if (cluttermapconfig_ != null) {
        output.WriteRawTag(26);
        // WriteMessage writes the sub-message length before its bytes; an empty but non-null
        // sub-message is still written as its tag plus a zero length, which keeps its presence
        // across a round trip.
        output.WriteMessage(Cluttermapconfig);
      }
      if (cluttercombineconfig_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Cluttercombineconfig);
      }
      if (thresholdingconfig_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Thresholdingconfig);
      }
      if (scantoscanintegrationconfig_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Scantoscanintegrationconfig);
      }
      if (areablankingconfig_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Areablankingconfig);
      }
      if (plotextractionconfig_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(Plotextractionconfig);
      }
      if (plotmergingconfig_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Plotmergingconfig);
      }
      if (mhttrackerconfig_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Mhttrackerconfig);
      }
      if (_unknownFields != null) {
        // Unknown fields go after all known fields.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Must match WriteTo byte for byte; each present field adds 1 for its tag plus its payload.
      // Example: Id "abc" adds 1 + 1 length byte + 3 = 5, and Enabled 1 adds 1 + 1 = 2, so a
      // message with only those two set is 7 bytes.
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (Enabled != 0) {
        // A negative Enabled is sign-extended to a 10-byte varint, so -1 costs 1 + 10 = 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Enabled);
      }
      if (cluttermapconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cluttermapconfig);
      }
      if (cluttercombineconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cluttercombineconfig);
      }
      if (thresholdingconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Thresholdingconfig);
      }
      if (scantoscanintegrationconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Scantoscanintegrationconfig);
      }
      if (areablankingconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Areablankingconfig);
      }
      if (plotextractionconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Plotextractionconfig);
      }
      if (plotmergingconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Plotmergingconfig);
      }
      if (mhttrackerconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mhttrackerconfig);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CpDebrisChannel other) {
      // A null source leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default scalars overwrite, so a merge can never reset Id to empty or Enabled to
      // 0; the setters are needed for that.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.Enabled != 0) {
        Enabled = other.Enabled;
      }
      // Sub-messages merge recursively instead of being replaced: a missing target is first
      // created empty, then the source's fields are layered onto it, and the source object itself
      // is never stored here.
      if (other.cluttermapconfig_ != null) {
        if (cluttermapconfig_ == null) {
          Cluttermapconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap();
        }
        Cluttermapconfig.MergeFrom(other.Cluttermapconfig);
      }
      if (other.cluttercombineconfig_ != null) {
        if (cluttercombineconfig_ == null) {
          Cluttercombineconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine();
        }
        Cluttercombineconfig.MergeFrom(other.Cluttercombineconfig);
      }
      if (other.thresholdingconfig_ != null) {
        if (thresholdingconfig_ == null) {
          Thresholdingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding();
        }
        Thresholdingconfig.MergeFrom(other.Thresholdingconfig);
      }
      if (other.scantoscanintegrationconfig_ != null) {
        if (scantoscanintegrationconfig_ == null) {
          Scantoscanintegrationconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpScanToScanIntegration();
        }
        Scantoscanintegrationconfig.MergeFrom(other.Scantoscanintegrationconfig);
      }
      if (other.areablankingconfig_ != null) {
        if (areablankingconfig_ == null) {
          Areablankingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking();
        }
        Areablankingconfig.MergeFrom(other.Areablankingconfig);
      }
      if (other.plotextractionconfig_ != null) {
        if (plotextractionconfig_ == null) {
          Plotextractionconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction();
        }
        Plotextractionconfig.MergeFrom(other.Plotextractionconfig);
      }
      if (other.plotmergingconfig_ != null) {
        if (plotmergingconfig_ == null) {
          Plotmergingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging();
        }
        Plotmergingconfig.MergeFrom(other.Plotmergingconfig);
      }
      if (other.mhttrackerconfig_ != null) {
        if (mhttrackerconfig_ == null) {
          Mhttrackerconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker();
        }
        Mhttrackerconfig.MergeFrom(other.Mhttrackerconfig);
      }
      // Unknown fields from both messages are combined rather than the source's replacing this
      // one's.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0, which marks the end of the input or of the enclosing
      // length-delimited sub-message.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case, including a known field number arriving with a different
            // wire type, is kept as an unknown field rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // A repeated scalar tag overwrites the earlier value, so the last occurrence in the
            // stream wins.
            Id = input.ReadString();
            break;
          }
          case 16: {
            Enabled = input.ReadInt32();
            break;
          }
          case 26: {
            // An existing sub-message is reused, so repeated occurrences of tag 26 merge into one
            // object as protobuf specifies for embedded messages; creating a new one each time
            // would keep only the last occurrence.
            if (cluttermapconfig_ == null) {
              Cluttermapconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap();
            }
            input.ReadMessage(Cluttermapconfig);
            break;
          }
          case 34: {
            if (cluttercombineconfig_ == null) {
              Cluttercombineconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine();
            }
            input.ReadMessage(Cluttercombineconfig);
            break;
          }
          case 42: {
            if (thresholdingconfig_ == null) {
              Thresholdingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding();
            }
            input.ReadMessage(Thresholdingconfig);
            break;
          }
          case 50: {
            if (scantoscanintegrationconfig_ == null) {
              Scantoscanintegrationconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpScanToScanIntegration();
            }
            input.ReadMessage(Scantoscanintegrationconfig);
            break;
          }
          case 58: {
            if (areablankingconfig_ == null) {
              Areablankingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking();
            }
            input.ReadMessage(Areablankingconfig);
            break;
          }
          case 66: {
            if (plotextractionconfig_ == null) {
              Plotextractionconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction();
            }
            input.ReadMessage(Plotextractionconfig);
            break;
          }
          case 74: {
            if (plotmergingconfig_ == null) {
              Plotmergingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging();
            }
            input.ReadMessage(Plotmergingconfig);
            break;
          }
          case 82: {
            if (mhttrackerconfig_ == null) {
              Mhttrackerconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker();
            }
            input.ReadMessage(Mhttrackerconfig);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
