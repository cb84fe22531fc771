/*
 * Holds eleven settings (three int32 values followed by eight doubles) as a protocol buffers
 * message on the Google.Protobuf runtime, and converts them to and from the binary wire format.
 * Output runs through CalculateSize and WriteTo. Input runs through the static Parser, which makes
 * an empty instance and fills it with MergeFrom(CodedInputStream). Each field follows proto3
 * rules: zero is the default, it is never written, and MergeFrom(other) does not copy it, so a
 * zero cannot be told apart from an absent field. Tags the parser does not recognise are kept in
 * _unknownFields, which takes part in equality, hashing, size and output, so they survive a
 * read-then-write round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Pelnetor.SDK.Protobuf.Spx
{
    #region Messages
    /// <summary>
    /// Mutable message whose fields are plain values with no validation or range checks; any int or
    /// double, including negatives and NaN, is stored as given.
    /// </summary>
    public sealed class CpPlotMerging : pb::IMessage<CpPlotMerging>
    {
        /// <summary>
        /// One parser instance is shared by every caller; its factory lambda creates a fresh empty
        /// message for each parse, so parsed results never share state.
        /// </summary>
        private static readonly pb::MessageParser<CpPlotMerging> _parser = new pb::MessageParser<CpPlotMerging>(() => new CpPlotMerging());
        /// <summary>
        /// Stays null until an unrecognised tag is read or merged in; every use below checks for
        /// null or goes through UnknownFieldSet helpers that accept null.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<CpPlotMerging> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor
        {
            // Takes the first message type of the file descriptor held by CpplotmergingReflection,
            // so this class must remain the first message declared in that descriptor.
            get { return global::Pelnetor.SDK.Protobuf.Spx.CpplotmergingReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CpPlotMerging()
        {
        }

        /// <summary>
        /// Deep copy: all eleven fields are value types and are copied directly, and only the
        /// unknown-field set needs cloning.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CpPlotMerging(CpPlotMerging other) : this()
        {
            active_ = other.active_;
            mode_ = other.mode_;
            keepcomponents_ = other.keepcomponents_;
            mergemargindegrees_ = other.mergemargindegrees_;
            mergemarginmetres_ = other.mergemarginmetres_;
            minmergedrangemetres_ = other.minmergedrangemetres_;
            maxmergedrangemetres_ = other.maxmergedrangemetres_;
            minmergedazimuthdegrees_ = other.minmergedazimuthdegrees_;
            minmergedazimuthmetres_ = other.minmergedazimuthmetres_;
            maxmergedazimuthdegrees_ = other.maxmergedazimuthdegrees_;
            maxmergedazimuthmetres_ = other.maxmergedazimuthmetres_;
            // Cloning rather than sharing the set means later merges into one instance's unknown
            // fields do not show up in the other.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CpPlotMerging Clone()
        {
            return new CpPlotMerging(this);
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

        /// <summary>Field number for the "mode" field.</summary>
        public const int ModeFieldNumber = 2;
        private int mode_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Mode
        {
            get { return mode_; }
            set
            {
                mode_ = value;
            }
        }

        /// <summary>Field number for the "keepcomponents" field.</summary>
        public const int KeepcomponentsFieldNumber = 3;
        private int keepcomponents_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Keepcomponents
        {
            get { return keepcomponents_; }
            set
            {
                keepcomponents_ = value;
            }
        }

        /// <summary>Field number for the "mergemargindegrees" field.</summary>
        public const int MergemargindegreesFieldNumber = 4;
        private double mergemargindegrees_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Mergemargindegrees
        {
            get { return mergemargindegrees_; }
            set
            {
                mergemargindegrees_ = value;
            }
        }

        /// <summary>Field number for the "mergemarginmetres" field.</summary>
        public const int MergemarginmetresFieldNumber = 5;
        private double mergemarginmetres_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Mergemarginmetres
        {
            get { return mergemarginmetres_; }
            set
            {
                mergemarginmetres_ = value;
            }
        }

        /// <summary>Field number for the "minmergedrangemetres" field.</summary>
        public const int MinmergedrangemetresFieldNumber = 6;
        private double minmergedrangemetres_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Minmergedrangemetres
        {
            get { return minmergedrangemetres_; }
            set
            {
                minmergedrangemetres_ = value;
            }
        }

        /// <summary>Field number for the "maxmergedrangemetres" field.</summary>
        public const int MaxmergedrangemetresFieldNumber = 7;
        private double maxmergedrangemetres_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Maxmergedrangemetres
        {
            get { return maxmergedrangemetres_; }
            set
            {
                maxmergedrangemetres_ = value;
            }
        }

        /// <summary>Field number for the "minmergedazimuthdegrees" field.</summary>
        public const int MinmergedazimuthdegreesFieldNumber = 8;
        private double minmergedazimuthdegrees_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Minmergedazimuthdegrees
        {
            get { return minmergedazimuthdegrees_; }
            set
            {
                minmergedazimuthdegrees_ = value;
            }
        }

        /// <summary>Field number for the "minmergedazimuthmetres" field.</summary>
        public const int MinmergedazimuthmetresFieldNumber = 9;
        private double minmergedazimuthmetres_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Minmergedazimuthmetres
        {
            get { return minmergedazimuthmetres_; }
            set
            {
                minmergedazimuthmetres_ = value;
            }
        }

        /// <summary>Field number for the "maxmergedazimuthdegrees" field.</summary>
        public const int MaxmergedazimuthdegreesFieldNumber = 10;
        private double maxmergedazimuthdegrees_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Maxmergedazimuthdegrees
        {
            get { return maxmergedazimuthdegrees_; }
            set
            {
                maxmergedazimuthdegrees_ = value;
            }
        }

        /// <summary>Field number for the "maxmergedazimuthmetres" field.</summary>
        public const int MaxmergedazimuthmetresFieldNumber = 11;
        private double maxmergedazimuthmetres_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Maxmergedazimuthmetres
        {
            get { return maxmergedazimuthmetres_; }
            set
            {
                maxmergedazimuthmetres_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            // The as-cast yields null for any object that is not a CpPlotMerging, and the typed
            // overload then returns false.
            return Equals(other as CpPlotMerging);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(CpPlotMerging other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Fields are compared in declaration order and the method returns at the first
            // difference.
            if (Active != other.Active) return false;
            if (Mode != other.Mode) return false;
            if (Keepcomponents != other.Keepcomponents) return false;
            // Doubles are compared by bit pattern, not with ==, so NaN equals an identical NaN,
            // while 0.0 and -0.0 count as different.
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Mergemargindegrees, other.Mergemargindegrees)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Mergemarginmetres, other.Mergemarginmetres)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minmergedrangemetres, other.Minmergedrangemetres)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxmergedrangemetres, other.Maxmergedrangemetres)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minmergedazimuthdegrees, other.Minmergedazimuthdegrees)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minmergedazimuthmetres, other.Minmergedazimuthmetres)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxmergedazimuthdegrees, other.Maxmergedazimuthdegrees)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxmergedazimuthmetres, other.Maxmergedazimuthmetres)) return false;
            // The static object.Equals returns true when both sets are null, so two messages with
            // no unknown fields compare equal here.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in the hash of each non-zero field. For example, with only
            // Active = 1 set, hash = 1 ^ 1 = 0, because an int hashes to its own value.
            int hash = 1;
            if (Active != 0) hash ^= Active.GetHashCode();
            if (Mode != 0) hash ^= Mode.GetHashCode();
            if (Keepcomponents != 0) hash ^= Keepcomponents.GetHashCode();
            // -0.0 compares equal to 0D here, so it adds nothing to the hash, matching how WriteTo
            // treats it.
            if (Mergemargindegrees != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Mergemargindegrees);
            if (Mergemarginmetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Mergemarginmetres);
            if (Minmergedrangemetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minmergedrangemetres);
            if (Maxmergedrangemetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxmergedrangemetres);
            if (Minmergedazimuthdegrees != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minmergedazimuthdegrees);
            if (Minmergedazimuthmetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minmergedazimuthmetres);
            if (Maxmergedazimuthdegrees != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxmergedazimuthdegrees);
            if (Maxmergedazimuthmetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxmergedazimuthmetres);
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
            // Each tag is (field number << 3) | wire type. Active is field 1 with wire type 0
            // (varint), which gives 8. A zero value writes nothing at all.
            if (Active != 0)
            {
                output.WriteRawTag(8);
                // A negative int32 is written as a sign-extended varint, which takes 10 bytes on
                // the wire.
                output.WriteInt32(Active);
            }
            if (Mode != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Mode);
            }
            if (Keepcomponents != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Keepcomponents);
            }
            if (Mergemargindegrees != 0D)
            {
                // Field 4 with wire type 1 (fixed 64-bit) gives (4 << 3) | 1 = 33. The remaining
                // doubles follow the same pattern, up to field 11 at 89.
                output.WriteRawTag(33);
                output.WriteDouble(Mergemargindegrees);
            }
            if (Mergemarginmetres != 0D)
            {
                output.WriteRawTag(41);
                output.WriteDouble(Mergemarginmetres);
            }
            if (Minmergedrangemetres != 0D)
            {
                output.WriteRawTag(49);
                output.WriteDouble(Minmergedrangemetres);
            }
            if (Maxmergedrangemetres != 0D)
            {
                output.WriteRawTag(57);
                output.WriteDouble(Maxmergedrangemetres);
            }
            if (Minmergedazimuthdegrees != 0D)
            {
                output.WriteRawTag(65);
                output.WriteDouble(Minmergedazimuthdegrees);
            }
            if (Minmergedazimuthmetres != 0D)
            {
                output.WriteRawTag(73);
                output.WriteDouble(Minmergedazimuthmetres);
            }
            if (Maxmergedazimuthdegrees != 0D)
            {
                output.WriteRawTag(81);
                output.WriteDouble(Maxmergedazimuthdegrees);
            }
            if (Maxmergedazimuthmetres != 0D)
            {
                output.WriteRawTag(89);
                output.WriteDouble(Maxmergedazimuthmetres);
            }
            // Unknown fields are written after all known fields, in the form they were read, so a
            // parse-and-write round trip keeps them.
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // The result must match the bytes WriteTo emits, because callers use it to size
            // buffers before writing.
            int size = 0;
            if (Active != 0)
            {
                // Every tag here is below 128, so it fits in one varint byte. Active = 300, for
                // example, needs 1 + 2 = 3 bytes, and a negative value needs 1 + 10.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Active);
            }
            if (Mode != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Mode);
            }
            if (Keepcomponents != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Keepcomponents);
            }
            if (Mergemargindegrees != 0D)
            {
                // A double always takes one tag byte plus 8 fixed bytes, whatever its value.
                size += 1 + 8;
            }
            if (Mergemarginmetres != 0D)
            {
                size += 1 + 8;
            }
            if (Minmergedrangemetres != 0D)
            {
                size += 1 + 8;
            }
            if (Maxmergedrangemetres != 0D)
            {
                size += 1 + 8;
            }
            if (Minmergedazimuthdegrees != 0D)
            {
                size += 1 + 8;
            }
            if (Minmergedazimuthmetres != 0D)
            {
                size += 1 + 8;
            }
            if (Maxmergedazimuthdegrees != 0D)
            {
                size += 1 + 8;
            }
            if (Maxmergedazimuthmetres != 0D)
            {
                size += 1 + 8;
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(CpPlotMerging other)
        {
            // Merging from null leaves this instance unchanged instead of throwing.
            if (other == null)
            {
                return;
            }
            // Only non-zero source values overwrite the target, so merging can set a field but
            // never clear it back to zero.
            if (other.Active != 0)
            {
                Active = other.Active;
            }
            if (other.Mode != 0)
            {
                Mode = other.Mode;
            }
            if (other.Keepcomponents != 0)
            {
                Keepcomponents = other.Keepcomponents;
            }
            if (other.Mergemargindegrees != 0D)
            {
                Mergemargindegrees = other.Mergemargindegrees;
            }
            if (other.Mergemarginmetres != 0D)
            {
                Mergemarginmetres = other.Mergemarginmetres;
            }
            if (other.Minmergedrangemetres != 0D)
            {
                Minmergedrangemetres = other.Minmergedrangemetres;
            }
            if (other.Maxmergedrangemetres != 0D)
            {
                Maxmergedrangemetres = other.Maxmergedrangemetres;
            }
            if (other.Minmergedazimuthdegrees != 0D)
            {
                Minmergedazimuthdegrees = other.Minmergedazimuthdegrees;
            }
            if (other.Minmergedazimuthmetres != 0D)
            {
                Minmergedazimuthmetres = other.Minmergedazimuthmetres;
            }
            if (other.Maxmergedazimuthdegrees != 0D)
            {
                Maxmergedazimuthdegrees = other.Maxmergedazimuthdegrees;
            }
            if (other.Maxmergedazimuthmetres != 0D)
            {
                Maxmergedazimuthmetres = other.Maxmergedazimuthmetres;
            }
            // Unknown fields from both messages are combined rather than replaced.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears
            // more than once keeps its last value.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // An unmatched tag, including a known field number sent with a different wire
                    // type (field 4 arriving as tag 32, say), is stored as an unknown field
                    // instead of being decoded.
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8: {
                        Active = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        Mode = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        Keepcomponents = input.ReadInt32();
                        break;
                    }
                    // Tag 33 is field 4 read as a fixed 8-byte double. These cases must stay in
                    // step with the tags WriteTo emits.
                    case 33: {
                        Mergemargindegrees = input.ReadDouble();
                        break;
                    }
                    case 41: {
                        Mergemarginmetres = input.ReadDouble();
                        break;
                    }
                    case 49: {
                        Minmergedrangemetres = input.ReadDouble();
                        break;
                    }
                    case 57: {
                        Maxmergedrangemetres = input.ReadDouble();
                        break;
                    }
                    case 65: {
                        Minmergedazimuthdegrees = input.ReadDouble();
                        break;
                    }
                    case 73: {
                        Minmergedazimuthmetres = input.ReadDouble();
                        break;
                    }
                    case 81: {
                        Maxmergedazimuthdegrees = input.ReadDouble();
                        break;
                    }
                    case 89: {
                        Maxmergedazimuthmetres = input.ReadDouble();
                        break;
                    }
                }
            }
        }
    }
    #endregion
}
