/*
 * Defines a protocol buffers message of seven int32 settings and one double, plus a static holder
 * that builds the file descriptor the message reports through Descriptor. The holder's static
 * constructor decodes an embedded descriptor, then links its single message type to
 * CpScanToScanIntegration, the class's Parser and its property names. The message class follows
 * proto3 rules: zero values are not written and are not copied by MergeFrom(other). Unrecognised
 * tags are kept in _unknownFields and written back out. CalculateSize, WriteTo and
 * MergeFrom(CodedInputStream) must agree on the same tag numbers.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Pelnetor.SDK.Protobuf.Spx
{

    /// <summary>Holder for reflection information generated from cpscantoscanintegration.proto</summary>
    public static class CpscantoscanintegrationReflection
    {

        #region Descriptor
        /// <summary>File descriptor for cpscantoscanintegration.proto</summary>
        public static pbr::FileDescriptor Descriptor
        {
            // Returns the descriptor set by the static constructor, which the runtime guarantees
            // has finished before this getter first runs.
            get { return descriptor; }
        }
        /// <summary>
        /// Assigned once in the static constructor and only read afterwards.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        /// <summary>
        /// Runs once per application domain, on the first access to any member of this class.
        /// </summary>
        static CpscantoscanintegrationReflection()
        {
            // Decodes the serialized file descriptor from base64. The pieces are concatenated
            // first because the full text is split across several string literals.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                  "Ch1jcHNjYW50b3NjYW5pbnRlZ3JhdGlvbi5wcm90bxIZVHVuZ3N0ZW4uU0RL",
                  "LlByb3RvYnVmLlNweCL7AQoXQ3BTY2FuVG9TY2FuSW50ZWdyYXRpb24SDgoG",
                  "YWN0aXZlGAEgASgFEhYKDmZ1bGx3aW5kb3dzaXplGAIgASgFEhgKEHJlY2Vu",
                  "dHdpbmRvd3NpemUYAyABKAUSHQoVZnVsbGhpdGNvdW50dGhyZXNob2xkGAQg",
                  "ASgFEh8KF3JlY2VudGhpdGNvdW50dGhyZXNob2xkGAUgASgFEiEKGWludGVn",
                  "cmF0aW9udmlkZW90aHJlc2hvbGQYBiABKAUSHQoVaW5zdGFudHZpZGVvdGhy",
                  "ZXNob2xkGAcgASgFEhwKFHJlY3Vyc2l2ZWF2ZXJhZ2VnYWluGAggASgBQhyq",
                  "AhlUdW5nc3Rlbi5TREsuUHJvdG9idWYuU3B4YgZwcm90bzM="));
            // Builds the descriptor with no dependency files. It ties the single message type to
            // the CLR class and its parser, with the property names listed in field-number order
            // from 1 to 8.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[] { },
                new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
                    new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpScanToScanIntegration), global::Pelnetor.SDK.Protobuf.Spx.CpScanToScanIntegration.Parser, new[]{ "Active", "Fullwindowsize", "Recentwindowsize", "Fullhitcountthreshold", "Recenthitcountthreshold", "Integrationvideothreshold", "Instantvideothreshold", "Recursiveaveragegain" }, null, null, null, null)
                }));
        }
        #endregion

    }
    #region Messages
    /// <summary>
    /// Mutable message holding eight values exactly as set, with no range or consistency checks
    /// among them.
    /// </summary>
    public sealed class CpScanToScanIntegration : pb::IMessage<CpScanToScanIntegration>
    {
        /// <summary>
        /// Shared parser whose factory makes a new empty message for each parse.
        /// </summary>
        private static readonly pb::MessageParser<CpScanToScanIntegration> _parser = new pb::MessageParser<CpScanToScanIntegration>(() => new CpScanToScanIntegration());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<CpScanToScanIntegration> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor
        {
            // Index 0 is the only message type registered by the reflection holder above.
            get { return global::Pelnetor.SDK.Protobuf.Spx.CpscantoscanintegrationReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CpScanToScanIntegration()
        {
        }

        /// <summary>
        /// Copies the eight value-type fields directly and clones the unknown-field set, so the
        /// copy shares no mutable state with the original.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CpScanToScanIntegration(CpScanToScanIntegration other) : this()
        {
            active_ = other.active_;
            fullwindowsize_ = other.fullwindowsize_;
            recentwindowsize_ = other.recentwindowsize_;
            fullhitcountthreshold_ = other.fullhitcountthreshold_;
            recenthitcountthreshold_ = other.recenthitcountthreshold_;
            integrationvideothreshold_ = other.integrationvideothreshold_;
            instantvideothreshold_ = other.instantvideothreshold_;
            recursiveaveragegain_ = other.recursiveaveragegain_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CpScanToScanIntegration Clone()
        {
            return new CpScanToScanIntegration(this);
        }

        /// <summary>Field number for the "active" field.</summary>
        public const int ActiveFieldNumber = 1;
        private int active_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Active
        {
            get { return active_; }
            set
            {
                active_ = value;
            }
        }

        /// <summary>Field number for the "fullwindowsize" field.</summary>
        public const int FullwindowsizeFieldNumber = 2;
        private int fullwindowsize_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Fullwindowsize
        {
            get { return fullwindowsize_; }
            set
            {
                fullwindowsize_ = value;
            }
        }

        /// <summary>Field number for the "recentwindowsize" field.</summary>
        public const int RecentwindowsizeFieldNumber = 3;
        private int recentwindowsize_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Recentwindowsize
        {
            get { return recentwindowsize_; }
            set
            {
                recentwindowsize_ = value;
            }
        }

        /// <summary>Field number for the "fullhitcountthreshold" field.</summary>
        public const int FullhitcountthresholdFieldNumber = 4;
        private int fullhitcountthreshold_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Fullhitcountthreshold
        {
            get { return fullhitcountthreshold_; }
            set
            {
                fullhitcountthreshold_ = value;
            }
        }

        /// <summary>Field number for the "recenthitcountthreshold" field.</summary>
        public const int RecenthitcountthresholdFieldNumber = 5;
        private int recenthitcountthreshold_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Recenthitcountthreshold
        {
            get { return recenthitcountthreshold_; }
            set
            {
                recenthitcountthreshold_ = value;
            }
        }

        /// <summary>Field number for the "integrationvideothreshold" field.</summary>
        public const int IntegrationvideothresholdFieldNumber = 6;
        private int integrationvideothreshold_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Integrationvideothreshold
        {
            get { return integrationvideothreshold_; }
            set
            {
                integrationvideothreshold_ = value;
            }
        }

        /// <summary>Field number for the "instantvideothreshold" field.</summary>
        public const int InstantvideothresholdFieldNumber = 7;
        private int instantvideothreshold_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Instantvideothreshold
        {
            get { return instantvideothreshold_; }
            set
            {
                instantvideothreshold_ = value;
            }
        }

        /// <summary>Field number for the "recursiveaveragegain" field.</summary>
        public const int RecursiveaveragegainFieldNumber = 8;
        /// <summary>
        /// The only double in this message; the other seven fields are int32.
        /// </summary>
        private double recursiveaveragegain_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Recursiveaveragegain
        {
            get { return recursiveaveragegain_; }
            set
            {
                recursiveaveragegain_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            // Any object that is not this type becomes null through the as-cast, and the typed
            // overload returns false for it.
            return Equals(other as CpScanToScanIntegration);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(CpScanToScanIntegration other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Active != other.Active) return false;
            if (Fullwindowsize != other.Fullwindowsize) return false;
            if (Recentwindowsize != other.Recentwindowsize) return false;
            if (Fullhitcountthreshold != other.Fullhitcountthreshold) return false;
            if (Recenthitcountthreshold != other.Recenthitcountthreshold) return false;
            if (Integrationvideothreshold != other.Integrationvideothreshold) return false;
            if (Instantvideothreshold != other.Instantvideothreshold) return false;
            // Compared by bit pattern: NaN matches an identical NaN, while 0.0 and -0.0 differ.
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Recursiveaveragegain, other.Recursiveaveragegain)) return false;
            // Both sets being null counts as equal, through the static object.Equals.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            // XOR of the hashes of the non-zero fields, starting from 1. For example,
            // Fullwindowsize = 3 alone gives 1 ^ 3 = 2.
            int hash = 1;
            if (Active != 0) hash ^= Active.GetHashCode();
            if (Fullwindowsize != 0) hash ^= Fullwindowsize.GetHashCode();
            if (Recentwindowsize != 0) hash ^= Recentwindowsize.GetHashCode();
            if (Fullhitcountthreshold != 0) hash ^= Fullhitcountthreshold.GetHashCode();
            if (Recenthitcountthreshold != 0) hash ^= Recenthitcountthreshold.GetHashCode();
            if (Integrationvideothreshold != 0) hash ^= Integrationvideothreshold.GetHashCode();
            if (Instantvideothreshold != 0) hash ^= Instantvideothreshold.GetHashCode();
            if (Recursiveaveragegain != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Recursiveaveragegain);
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Zero fields are skipped, so a message with every field at zero and no unknown fields
            // serializes to zero bytes.
            if (Active != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Active);
            }
            if (Fullwindowsize != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Fullwindowsize);
            }
            if (Recentwindowsize != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Recentwindowsize);
            }
            if (Fullhitcountthreshold != 0)
            {
                // Field 4 with varint wire type 0 gives (4 << 3) | 0 = 32. Each int32 tag is its
                // field number times 8.
                output.WriteRawTag(32);
                output.WriteInt32(Fullhitcountthreshold);
            }
            if (Recenthitcountthreshold != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Recenthitcountthreshold);
            }
            if (Integrationvideothreshold != 0)
            {
                output.WriteRawTag(48);
                output.WriteInt32(Integrationvideothreshold);
            }
            if (Instantvideothreshold != 0)
            {
                output.WriteRawTag(56);
                output.WriteInt32(Instantvideothreshold);
            }
            if (Recursiveaveragegain != 0D)
            {
                // Field 8 with fixed 64-bit wire type 1 gives (8 << 3) | 1 = 65, followed by 8
                // bytes.
                output.WriteRawTag(65);
                output.WriteDouble(Recursiveaveragegain);
            }
            // Unknown fields go after the known ones, preserving anything read that this class
            // does not recognise.
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // Must equal the byte count WriteTo produces. Each tag here is one byte because all
            // tag values are below 128.
            int size = 0;
            if (Active != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Active);
            }
            if (Fullwindowsize != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Fullwindowsize);
            }
            if (Recentwindowsize != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Recentwindowsize);
            }
            if (Fullhitcountthreshold != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Fullhitcountthreshold);
            }
            if (Recenthitcountthreshold != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Recenthitcountthreshold);
            }
            if (Integrationvideothreshold != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Integrationvideothreshold);
            }
            if (Instantvideothreshold != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Instantvideothreshold);
            }
            if (Recursiveaveragegain != 0D)
            {
                // A double always adds 1 tag byte plus 8 data bytes.
                size += 1 + 8;
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(CpScanToScanIntegration other)
        {
            // A null source is ignored, so the call is a no-op.
            if (other == null)
            {
                return;
            }
            // Zero in the source means unset under proto3 and leaves the target value as it was.
            if (other.Active != 0)
            {
                Active = other.Active;
            }
            if (other.Fullwindowsize != 0)
            {
                Fullwindowsize = other.Fullwindowsize;
            }
            if (other.Recentwindowsize != 0)
            {
                Recentwindowsize = other.Recentwindowsize;
            }
            if (other.Fullhitcountthreshold != 0)
            {
                Fullhitcountthreshold = other.Fullhitcountthreshold;
            }
            if (other.Recenthitcountthreshold != 0)
            {
                Recenthitcountthreshold = other.Recenthitcountthreshold;
            }
            if (other.Integrationvideothreshold != 0)
            {
                Integrationvideothreshold = other.Integrationvideothreshold;
            }
            if (other.Instantvideothreshold != 0)
            {
                Instantvideothreshold = other.Instantvideothreshold;
            }
            if (other.Recursiveaveragegain != 0D)
            {
                Recursiveaveragegain = other.Recursiveaveragegain;
            }
            // Combines the unknown fields of both messages instead of replacing this instance's
            // set.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // Reads tags until ReadTag returns 0 at the end of the input. A field repeated in the
            // stream keeps its last value.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Any tag not listed below, including a known field number with an unexpected
                    // wire type, is kept as an unknown field rather than dropped.
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8: {
                        Active = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        Fullwindowsize = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        Recentwindowsize = input.ReadInt32();
                        break;
                    }
                    // Tag 32 is field 4 as a varint. If this number changes, WriteTo and
                    // CalculateSize must change with it.
                    case 32: {
                        Fullhitcountthreshold = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        Recenthitcountthreshold = input.ReadInt32();
                        break;
                    }
                    case 48: {
                        Integrationvideothreshold = input.ReadInt32();
                        break;
                    }
                    case 56: {
                        Instantvideothreshold = input.ReadInt32();
                        break;
                    }
                    // Tag 65 is field 8 read as an 8-byte double. A varint-encoded field 8 (tag
                    // 64) would fall to the default case instead.
                    case 65: {
                        Recursiveaveragegain = input.ReadDouble();
                        break;
                    }
                }
            }
        }
    }
    #endregion
}
