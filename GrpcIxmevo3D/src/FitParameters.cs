/*
 * Defines two protocol buffer message types for fitting parameters. FitParameters holds span
 * counts, a curve degree, six optional flags and numbers, and an optional nested FixEdges message
 * that has one flag for each of left, bottom, right and top. Each class serializes by writing tag
 * and value pairs in field-number order and computes its encoded size under the same conditions.
 * It parses by looping over tags until the input ends, storing unrecognised tags in an
 * UnknownFieldSet so they survive a round trip. FitParameters tracks whether its six optional
 * fields are present in the _hasBits0 bit mask, while spans, degree and the edge flags treat zero
 * or false as absent.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

using System;
using System.Diagnostics;

namespace GrpcIxmevo3D
{
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class FitParameters : IMessage<FitParameters>, IMessage, IEquatable<FitParameters>, IDeepCloneable<FitParameters>, IBufferMessage
    {
        /// <summary>
        /// Field numbers as they appear on the wire. Each tag used below is the field number
        /// shifted left by three bits with the wire type in the low bits; for example, USpans is
        /// field 1 as a varint, so its tag is 1 &lt;&lt; 3 | 0 = 8.
        /// </summary>
        public const int USpansFieldNumber = 1;
        public const int VSpansFieldNumber = 2;
        public const int TrimFieldNumber = 3;
        public const int TangencyFieldNumber = 4;
        public const int PointSpacingFieldNumber = 5;
        public const int FlexibilityFieldNumber = 6;
        public const int ToleranceFieldNumber = 7;
        public const int SurfacePullFieldNumber = 8;
        public const int FixEdgesFieldNumber = 9;
        public const int CurveDegreeFieldNumber = 11;

        /// <summary>
        /// The factory creates an empty instance, which the parser then fills through MergeFrom.
        /// </summary>
        private static readonly MessageParser<FitParameters> _parser = new MessageParser<FitParameters>(() => new FitParameters());

        /// <summary>
        /// Values the getters of the optional fields return while their presence bit is clear.
        /// </summary>
        private static readonly bool TrimDefaultValue = false;
        private static readonly bool TangencyDefaultValue = false;
        private static readonly double PointSpacingDefaultValue = 0d;
        private static readonly double FlexibilityDefaultValue = 0d;
        private static readonly double ToleranceDefaultValue = 0d;
        private static readonly double SurfacePullDefaultValue = 0d;

        private UnknownFieldSet _unknownFields;
        /// <summary>
        /// Presence mask: bit 1 Trim, 2 Tangency, 4 PointSpacing, 8 Flexibility, 16 Tolerance, 32
        /// SurfacePull. A set bit means the field was assigned or parsed and will be serialized,
        /// even when its value equals the default.
        /// </summary>
        private int _hasBits0;
        private int uSpans_;
        private int vSpans_;
        private bool trim_;
        private bool tangency_;
        private double pointSpacing_;
        private double flexibility_;
        private double tolerance_;
        private double surfacePull_;
        /// <summary>
        /// Null means no FixEdges was set. It is the only field here held by reference.
        /// </summary>
        private FixEdges fixEdges_;
        private int curveDegree_;

        public static MessageParser<FitParameters> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            // Index 7 selects this message in the descriptor built by IxmevoToRhinoReflection. It
            // has to match the message's position there, or reflection and JSON formatting would
            // describe a different message.
            get { return IxmevoToRhinoReflection.Descriptor.MessageTypes[7]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public FitParameters()
        {
        }

        /// <summary>
        /// Copies the presence bits together with the backing fields, so a cleared field keeps its
        /// old backing value but stays hidden. FixEdges is cloned so the copy never shares the
        /// nested message with the original.
        /// </summary>
        public FitParameters(FitParameters other) : this()
        {
            _hasBits0 = other._hasBits0;
            uSpans_ = other.uSpans_;
            vSpans_ = other.vSpans_;
            trim_ = other.trim_;
            tangency_ = other.tangency_;
            pointSpacing_ = other.pointSpacing_;
            flexibility_ = other.flexibility_;
            tolerance_ = other.tolerance_;
            surfacePull_ = other.surfacePull_;
            fixEdges_ = other.fixEdges_ != null ? other.fixEdges_.Clone() : null;
            curveDegree_ = other.curveDegree_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public FitParameters Clone()
        {
            // Deep copy through the copy constructor.
            return new FitParameters(this);
        }

        /// <summary>
        /// USpans, VSpans and CurveDegree have no presence bit: zero counts as unset, so a zero is
        /// neither written nor merged.
        /// </summary>
        public int USpans
        {
            get { return uSpans_; }
            set { uSpans_ = value; }
        }

        public int VSpans
        {
            get { return vSpans_; }
            set { vSpans_ = value; }
        }

        /// <summary>
        /// Reading while the bit is clear gives the default, not the last stored value.
        /// </summary>
        public bool Trim
        {
            get { return (_hasBits0 & 1) != 0 ? trim_ : TrimDefaultValue; }
            set
            {
                _hasBits0 |= 1;
                trim_ = value;
            }
        }

        public bool HasTrim
        {
            get { return (_hasBits0 & 1) != 0; }
        }

        /// <summary>
        /// Only the presence bit is cleared. trim_ keeps its old value, which Trim hides until the
        /// setter runs again; the other Clear methods behave the same way.
        /// </summary>
        public void ClearTrim()
        {
            _hasBits0 &= ~1;
        }

        public bool Tangency
        {
            get { return (_hasBits0 & 2) != 0 ? tangency_ : TangencyDefaultValue; }
            set
            {
                _hasBits0 |= 2;
                tangency_ = value;
            }
        }

        public bool HasTangency
        {
            get { return (_hasBits0 & 2) != 0; }
        }

        public void ClearTangency()
        {
            _hasBits0 &= ~2;
        }

        public double PointSpacing
        {
            get { return (_hasBits0 & 4) != 0 ? pointSpacing_ : PointSpacingDefaultValue; }
            set
            {
                _hasBits0 |= 4;
                pointSpacing_ = value;
            }
        }

        public bool HasPointSpacing
        {
            get { return (_hasBits0 & 4) != 0; }
        }

        public void ClearPointSpacing()
        {
            _hasBits0 &= ~4;
        }

        public double Flexibility
        {
            get { return (_hasBits0 & 8) != 0 ? flexibility_ : FlexibilityDefaultValue; }
            set
            {
                _hasBits0 |= 8;
                flexibility_ = value;
            }
        }

        public bool HasFlexibility
        {
            get { return (_hasBits0 & 8) != 0; }
        }

        public void ClearFlexibility()
        {
            _hasBits0 &= ~8;
        }

        public double Tolerance
        {
            get { return (_hasBits0 & 16) != 0 ? tolerance_ : ToleranceDefaultValue; }
            set
            {
                _hasBits0 |= 16;
                tolerance_ = value;
            }
        }

        public bool HasTolerance
        {
            get { return (_hasBits0 & 16) != 0; }
        }

        public void ClearTolerance()
        {
            _hasBits0 &= ~16;
        }

        public double SurfacePull
        {
            get { return (_hasBits0 & 32) != 0 ? surfacePull_ : SurfacePullDefaultValue; }
            set
            {
                _hasBits0 |= 32;
                surfacePull_ = value;
            }
        }

        public bool HasSurfacePull
        {
            get { return (_hasBits0 & 32) != 0; }
        }

        public void ClearSurfacePull()
        {
            _hasBits0 &= ~32;
        }

        /// <summary>
        /// The setter accepts null, which removes the nested message from serialization.
        /// </summary>
        public FixEdges FixEdges
        {
            get { return fixEdges_; }
            set { fixEdges_ = value; }
        }

        public int CurveDegree
        {
            get { return curveDegree_; }
            set { curveDegree_ = value; }
        }

        public override bool Equals(object other)
        {
            // An argument that is not a FitParameters becomes null through 'as' and compares
            // unequal.
            return Equals(other as FitParameters);
        }

        /// <summary>
        /// Fields are compared through their getters, so presence itself is not compared. A Trim
        /// explicitly set to false equals one never set, although only the first is serialized.
        /// </summary>
        public bool Equals(FitParameters other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (USpans != other.USpans) return false;
            if (VSpans != other.VSpans) return false;
            if (Trim != other.Trim) return false;
            if (Tangency != other.Tangency) return false;
            // Doubles are compared by bit pattern, so NaN equals NaN but 0.0 and -0.0 differ.
            if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PointSpacing, other.PointSpacing)) return false;
            if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Flexibility, other.Flexibility)) return false;
            if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Tolerance, other.Tolerance)) return false;
            if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SurfacePull, other.SurfacePull)) return false;
            if (!object.Equals(FixEdges, other.FixEdges)) return false;
            if (CurveDegree != other.CurveDegree) return false;
            // Unknown fields must match as well; object.Equals treats two null sets as equal.
            return object.Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// XORs, starting from 1, the hash of every field that would be serialized. An optional
        /// bool explicitly set to false adds false.GetHashCode(), which is 0, so it hashes like an
        /// unset one, in line with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 1;
            if (USpans != 0) hash ^= USpans.GetHashCode();
            if (VSpans != 0) hash ^= VSpans.GetHashCode();
            if (HasTrim) hash ^= Trim.GetHashCode();
            if (HasTangency) hash ^= Tangency.GetHashCode();
            if (HasPointSpacing) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PointSpacing);
            if (HasFlexibility) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Flexibility);
            if (HasTolerance) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Tolerance);
            if (HasSurfacePull) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SurfacePull);
            if (fixEdges_ != null) hash ^= FixEdges.GetHashCode();
            if (CurveDegree != 0) hash ^= CurveDegree.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        public override string ToString()
        {
            // Used by the DebuggerDisplay attribute. It renders the message as JSON for
            // diagnostics.
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            // WriteRawMessage reaches InternalWriteTo below through IBufferMessage.
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Writes the fields in ascending field-number order, followed by the unknown fields.
        /// CalculateSize must count the same fields under the same conditions, because its result
        /// becomes the length prefix when this message is nested.
        /// </summary>
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (USpans != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(USpans);
            }
            if (VSpans != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(VSpans);
            }
            if (HasTrim)
            {
                output.WriteRawTag(24);
                output.WriteBool(Trim);
            }
            if (HasTangency)
            {
                output.WriteRawTag(32);
                output.WriteBool(Tangency);
            }
            if (HasPointSpacing)
            {
                // 41 is field 5 with wire type 1 (fixed 64-bit): 5 << 3 | 1 = 41. It is followed
                // by the eight bytes of the double.
                output.WriteRawTag(41);
                output.WriteDouble(PointSpacing);
            }
            if (HasFlexibility)
            {
                output.WriteRawTag(49);
                output.WriteDouble(Flexibility);
            }
            if (HasTolerance)
            {
                output.WriteRawTag(57);
                output.WriteDouble(Tolerance);
            }
            if (HasSurfacePull)
            {
                output.WriteRawTag(65);
                output.WriteDouble(SurfacePull);
            }
            if (fixEdges_ != null)
            {
                // 74 is field 9 with wire type 2 (length-delimited): 9 << 3 | 2 = 74. WriteMessage
                // writes the nested size before the nested bytes.
                output.WriteRawTag(74);
                output.WriteMessage(FixEdges);
            }
            if (CurveDegree != 0)
            {
                // 88 is field 11 as a varint: 11 << 3 = 88.
                output.WriteRawTag(88);
                output.WriteInt32(CurveDegree);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        /// <summary>
        /// Every tag here is below 128, so each tag takes one byte. For example, USpans = 3, Trim =
        /// true and Tolerance = 0.01 give (1 + 1) + (1 + 1) + (1 + 8) = 13 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (USpans != 0)
            {
                // ComputeInt32Size gives the varint length. A negative value takes ten bytes
                // because it is sign-extended to 64 bits.
                size += 1 + CodedOutputStream.ComputeInt32Size(USpans);
            }
            if (VSpans != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(VSpans);
            }
            if (HasTrim)
            {
                size += 1 + 1;
            }
            if (HasTangency)
            {
                size += 1 + 1;
            }
            if (HasPointSpacing)
            {
                size += 1 + 8;
            }
            if (HasFlexibility)
            {
                size += 1 + 8;
            }
            if (HasTolerance)
            {
                size += 1 + 8;
            }
            if (HasSurfacePull)
            {
                size += 1 + 8;
            }
            if (fixEdges_ != null)
            {
                // ComputeMessageSize covers the nested length prefix and body, the body coming
                // from FixEdges.CalculateSize.
                size += 1 + CodedOutputStream.ComputeMessageSize(FixEdges);
            }
            if (CurveDegree != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(CurveDegree);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// Copies only the fields that other would serialize, so a zero span or an unset optional
        /// field in other never overwrites a value here. A null other is ignored.
        /// </summary>
        public void MergeFrom(FitParameters other)
        {
            if (other == null)
            {
                return;
            }
            if (other.USpans != 0)
            {
                USpans = other.USpans;
            }
            if (other.VSpans != 0)
            {
                VSpans = other.VSpans;
            }
            if (other.HasTrim)
            {
                Trim = other.Trim;
            }
            if (other.HasTangency)
            {
                Tangency = other.Tangency;
            }
            if (other.HasPointSpacing)
            {
                PointSpacing = other.PointSpacing;
            }
            if (other.HasFlexibility)
            {
                Flexibility = other.Flexibility;
            }
            if (other.HasTolerance)
            {
                Tolerance = other.Tolerance;
            }
            if (other.HasSurfacePull)
            {
                SurfacePull = other.SurfacePull;
            }
            // The nested message is merged field by field, not replaced. It is created first when
            // this side has none, so other's FixEdges object is never shared.
            if (other.fixEdges_ != null)
            {
                if (fixEdges_ == null)
                {
                    FixEdges = new FixEdges();
                }
                FixEdges.MergeFrom(other.FixEdges);
            }
            if (other.CurveDegree != 0)
            {
                CurveDegree = other.CurveDegree;
            }
            // Unknown fields from both sides are combined, not replaced.
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            // ReadRawMessage drives InternalMergeFrom below. Parsing merges into the current
            // values rather than resetting them.
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current nested length, which
            // ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // When a scalar field appears more than once, the last value wins. Each setter
                    // call on an optional field also sets its presence bit, even when the value
                    // read is the default.
                    case 8:
                        USpans = input.ReadInt32();
                        break;
                    case 16:
                        VSpans = input.ReadInt32();
                        break;
                    case 24:
                        Trim = input.ReadBool();
                        break;
                    case 32:
                        Tangency = input.ReadBool();
                        break;
                    case 41:
                        PointSpacing = input.ReadDouble();
                        break;
                    case 49:
                        Flexibility = input.ReadDouble();
                        break;
                    case 57:
                        Tolerance = input.ReadDouble();
                        break;
                    case 65:
                        SurfacePull = input.ReadDouble();
                        break;
                    // Repeated occurrences of field 9 are merged into the same FixEdges instance,
                    // as protobuf requires for message fields.
                    case 74:
                        if (fixEdges_ == null)
                        {
                            FixEdges = new FixEdges();
                        }
                        input.ReadMessage(FixEdges);
                        break;
                    case 88:
                        CurveDegree = input.ReadInt32();
                        break;
                    default:
                        // Any other tag is stored as an unknown field instead of failing,
                        // including a known field number with an unexpected wire type, because the
                        // switch matches the whole tag. InternalWriteTo writes such fields back
                        // unchanged.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Four edge flags with implicit presence: only true flags are written, and a false flag cannot
    /// be told apart from an absent one.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class FixEdges : IMessage<FixEdges>, IMessage, IEquatable<FixEdges>, IDeepCloneable<FixEdges>, IBufferMessage
    {
        public const int LeftFieldNumber = 1;
        public const int BottomFieldNumber = 2;
        public const int RightFieldNumber = 3;
        public const int TopFieldNumber = 4;

        private static readonly MessageParser<FixEdges> _parser = new MessageParser<FixEdges>(() => new FixEdges());

        private UnknownFieldSet _unknownFields;
        private bool left_;
        private bool bottom_;
        private bool right_;
        private bool top_;

        public static MessageParser<FixEdges> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            // Index 8 selects this message in the same descriptor, right after FitParameters.
            get { return IxmevoToRhinoReflection.Descriptor.MessageTypes[8]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public FixEdges()
        {
        }

        /// <summary>
        /// Plain bools need no deep copy; only the unknown field set is cloned.
        /// </summary>
        public FixEdges(FixEdges other) : this()
        {
            left_ = other.left_;
            bottom_ = other.bottom_;
            right_ = other.right_;
            top_ = other.top_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public FixEdges Clone()
        {
            return new FixEdges(this);
        }

        public bool Left
        {
            get { return left_; }
            set { left_ = value; }
        }

        public bool Bottom
        {
            get { return bottom_; }
            set { bottom_ = value; }
        }

        public bool Right
        {
            get { return right_; }
            set { right_ = value; }
        }

        public bool Top
        {
            get { return top_; }
            set { top_ = value; }
        }

        public override bool Equals(object other)
        {
            return Equals(other as FixEdges);
        }

        public bool Equals(FixEdges other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Left != other.Left) return false;
            if (Bottom != other.Bottom) return false;
            if (Right != other.Right) return false;
            if (Top != other.Top) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Only true flags contribute, each adding true.GetHashCode(). An all-false instance
        /// without unknown fields hashes to 1.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 1;
            if (Left) hash ^= Left.GetHashCode();
            if (Bottom) hash ^= Bottom.GetHashCode();
            if (Right) hash ^= Right.GetHashCode();
            if (Top) hash ^= Top.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Tags 8, 16, 24 and 32 are fields 1 to 4 as varints. A false flag writes nothing.
        /// </summary>
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (Left)
            {
                output.WriteRawTag(8);
                output.WriteBool(Left);
            }
            if (Bottom)
            {
                output.WriteRawTag(16);
                output.WriteBool(Bottom);
            }
            if (Right)
            {
                output.WriteRawTag(24);
                output.WriteBool(Right);
            }
            if (Top)
            {
                output.WriteRawTag(32);
                output.WriteBool(Top);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        /// <summary>
        /// Each true flag costs two bytes, one for the tag and one for the bool, so all four set
        /// give 8 bytes plus any unknown fields.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Left)
            {
                size += 1 + 1;
            }
            if (Bottom)
            {
                size += 1 + 1;
            }
            if (Right)
            {
                size += 1 + 1;
            }
            if (Top)
            {
                size += 1 + 1;
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// Only true flags are copied, so merging can turn a flag on but never off.
        /// </summary>
        public void MergeFrom(FixEdges other)
        {
            if (other == null)
            {
                return;
            }
            if (other.Left)
            {
                Left = other.Left;
            }
            if (other.Bottom)
            {
                Bottom = other.Bottom;
            }
            if (other.Right)
            {
                Right = other.Right;
            }
            if (other.Top)
            {
                Top = other.Top;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        /// <summary>
        /// Same tag loop as FitParameters. A false value read from the wire is stored but is not
        /// written back.
        /// </summary>
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Left = input.ReadBool();
                        break;
                    case 16:
                        Bottom = input.ReadBool();
                        break;
                    case 24:
                        Right = input.ReadBool();
                        break;
                    case 32:
                        Top = input.ReadBool();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }
}
