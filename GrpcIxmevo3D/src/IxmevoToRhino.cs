/*
 * Defines seven protocol-buffer message classes that turn surface, point-cloud, status and fitting
 * data into the protobuf binary wire format and read them back. All seven follow one pattern. The
 * public WriteTo and MergeFrom(CodedInputStream) methods hand off to the library, which calls back
 * into the explicit IBufferMessage methods that emit or consume tagged fields. CalculateSize must
 * predict exactly the bytes InternalWriteTo emits. Fields this schema doesn't recognise are kept
 * in an UnknownFieldSet and written back out, and nested messages are created lazily, so a null
 * reference means the field was never set, read or merged.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

using System;
using System.Diagnostics;

namespace GrpcIxmevo3D
{
    /// <summary>
    /// Holds two repeated message lists, Points under field 1 and Patches under field 2. Both lists
    /// are created with the instance and have no setter, so neither is ever null, and an item with
    /// both lists empty and no unknown fields serializes to zero bytes. DebuggerDisplay shows the
    /// JSON text from ToString.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class BezierSurfaceItem : IMessage<BezierSurfaceItem>, IMessage, IEquatable<BezierSurfaceItem>, IDeepCloneable<BezierSurfaceItem>, IBufferMessage
    {
        /// <summary>
        /// One parser shared by all callers; its factory yields a blank instance, which the library
        /// then fills through MergeFrom and so through InternalMergeFrom.
        /// </summary>
        private static readonly MessageParser<BezierSurfaceItem> _parser = new MessageParser<BezierSurfaceItem>(() => new BezierSurfaceItem());
        /// <summary>
        /// Stays null until a field with an unrecognised tag is read or merged in; the static
        /// UnknownFieldSet helpers accept and return null, and instance calls on it sit behind null
        /// checks.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        public static MessageParser<BezierSurfaceItem> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            // Position 0 in the schema descriptor's message list; each class's index has to match
            // the order of messages in the schema, or reflection and JSON formatting would
            // describe the wrong type.
            get { return IxmevoToRhinoReflection.Descriptor.MessageTypes[0]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            // The explicit interface member returns the same static descriptor, so code holding
            // only an IMessage sees the same schema as code using the type name.
            get { return Descriptor; }
        }

        public BezierSurfaceItem()
        {
        }

        public BezierSurfaceItem(BezierSurfaceItem other) : this()
        {
            // RepeatedField.Clone deep-clones message elements, so later edits to the copy's
            // points or patches do not reach the original's elements.
            points_ = other.points_.Clone();
            patches_ = other.patches_.Clone();
            // Unrecognised fields travel with the copy, so a cloned item re-serializes to the same
            // bytes as its source.
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public BezierSurfaceItem Clone()
        {
            return new BezierSurfaceItem(this);
        }

        public const int PointsFieldNumber = 1;
        /// <summary>
        /// Tag 10 is (field 1 &lt;&lt; 3) | wire type 2, the length-delimited form in which each
        /// Point is written as its own length-prefixed message.
        /// </summary>
        private static readonly FieldCodec<Point> _repeated_points_codec
            = FieldCodec.ForMessage(10, Point.Parser);
        /// <summary>
        /// Callers change the contents through the Points getter; to replace the list, Clear it and
        /// Add new entries.
        /// </summary>
        private readonly RepeatedField<Point> points_ = new RepeatedField<Point>();
        public RepeatedField<Point> Points
        {
            get { return points_; }
        }

        public const int PatchesFieldNumber = 2;
        /// <summary>
        /// Tag 18 is (field 2 &lt;&lt; 3) | 2, so each Patch is likewise written as a
        /// length-prefixed message.
        /// </summary>
        private static readonly FieldCodec<Patch> _repeated_patches_codec
            = FieldCodec.ForMessage(18, Patch.Parser);
        private readonly RepeatedField<Patch> patches_ = new RepeatedField<Patch>();
        public RepeatedField<Patch> Patches
        {
            get { return patches_; }
        }

        public override bool Equals(object other)
        {
            return Equals(other as BezierSurfaceItem);
        }

        /// <summary>
        /// Compares lists element by element in order, then unknown fields; two items holding the
        /// same points in a different order are unequal.
        /// </summary>
        public bool Equals(BezierSurfaceItem other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!points_.Equals(other.points_)) return false;
            if (!patches_.Equals(other.patches_)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            // Starts at 1 and XORs each part's hash, so instances that Equals calls equal also
            // hash alike; unknown fields count only when present.
            int hash = 1;
            hash ^= points_.GetHashCode();
            hash ^= patches_.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        public override string ToString()
        {
            // Produces JSON text for debugging and DebuggerDisplay; it is not the binary form that
            // WriteTo produces.
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            // Hands this message to the library, which calls InternalWriteTo; no length prefix for
            // the message as a whole is written here.
            output.WriteRawMessage(this);
        }

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // Points go first and then patches, each element as its tag, its length and its bytes.
            // Unknown fields come last, so a round trip keeps them but can move them behind the
            // known fields.
            points_.WriteTo(ref output, _repeated_points_codec);
            patches_.WriteTo(ref output, _repeated_patches_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            // Must add up to exactly what InternalWriteTo emits, because buffers and parent length
            // prefixes are sized from it; one Point whose body is 5 bytes costs 1 tag + 1 length +
            // 5 = 7.
            size += points_.CalculateSize(_repeated_points_codec);
            size += patches_.CalculateSize(_repeated_patches_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(BezierSurfaceItem other)
        {
            // A null source leaves this item unchanged rather than throwing.
            if (other == null)
            {
                return;
            }
            // Appends rather than replaces: merging an item with 2 points into one with 3 leaves
            // 5, in the order target then source.
            points_.Add(other.points_);
            patches_.Add(other.patches_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Reads to the end of the stream or of the current length limit; existing contents are
            // kept, and lists grow by whatever the input holds.
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the enclosing length-limited
            // message, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // Each tag-10 record appends one Point; points and patches may be
                        // interleaved on the wire, and each list keeps its own arrival order.
                        points_.AddEntriesFrom(ref input, _repeated_points_codec);
                        break;
                    case 18:
                        patches_.AddEntriesFrom(ref input, _repeated_patches_codec);
                        break;
                    default:
                        // Any other tag, including a known field number sent with an unexpected
                        // wire type, is stored raw and written back out by InternalWriteTo.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Carries a success flag under field 1 and a text message under field 2; a fresh instance
    /// holds false and the empty string.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class StatusResponse : IMessage<StatusResponse>, IMessage, IEquatable<StatusResponse>, IDeepCloneable<StatusResponse>, IBufferMessage
    {
        private static readonly MessageParser<StatusResponse> _parser = new MessageParser<StatusResponse>(() => new StatusResponse());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<StatusResponse> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return IxmevoToRhinoReflection.Descriptor.MessageTypes[1]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public StatusResponse()
        {
        }

        public StatusResponse(StatusResponse other) : this()
        {
            success_ = other.success_;
            message_ = other.message_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public StatusResponse Clone()
        {
            return new StatusResponse(this);
        }

        public const int SuccessFieldNumber = 1;
        private bool success_;
        public bool Success
        {
            get { return success_; }
            set
            {
                success_ = value;
            }
        }

        public const int MessageFieldNumber = 2;
        /// <summary>
        /// Starts as the empty string and the setter rejects null with an exception, so Message is
        /// never null and other methods read Message.Length without checking.
        /// </summary>
        private string message_ = "";
        public string Message
        {
            get { return message_; }
            set
            {
                message_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as StatusResponse);
        }

        public bool Equals(StatusResponse other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Success != other.Success) return false;
            // C# string inequality is ordinal, so messages differing only in case or in Unicode
            // normalisation are unequal.
            if (Message != other.Message) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            // Default values are skipped, so an instance holding only defaults and no unknown
            // fields hashes to 1.
            if (Success) hash ^= Success.GetHashCode();
            if (Message.Length != 0) hash ^= Message.GetHashCode();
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

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // False is the default and is not written, so a response with Success false, an empty
            // Message and no unknown fields encodes to zero bytes.
            if (Success)
            {
                // Tag 8 is (field 1 << 3) | wire type 0, a varint.
                output.WriteRawTag(8);
                output.WriteBool(Success);
            }
            if (Message.Length != 0)
            {
                // Tag 18 is (field 2 << 3) | 2: a length prefix, then the UTF-8 bytes.
                output.WriteRawTag(18);
                output.WriteString(Message);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (Success)
            {
                // One tag byte plus one value byte, since true encodes as the single varint byte
                // 1.
                size += 1 + 1;
            }
            if (Message.Length != 0)
            {
                // ComputeStringSize covers the length prefix and the UTF-8 bytes; "ok" is 1 + 2 =
                // 3, so with the tag byte the field costs 4.
                size += 1 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(StatusResponse other)
        {
            if (other == null)
            {
                return;
            }
            // Only non-default values overwrite, so a merge cannot clear a field: merging a false
            // Success into a true one leaves it true.
            if (other.Success)
            {
                Success = other.Success;
            }
            // In the same way, an empty Message in the source leaves this instance's text
            // untouched.
            if (other.Message.Length != 0)
            {
                Message = other.Message;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        // If the same tag appears more than once, later values overwrite earlier
                        // ones, so the last one on the wire wins.
                        Success = input.ReadBool();
                        break;
                    case 18:
                        Message = input.ReadString();
                        break;
                    default:
                        // Fields the schema here doesn't know are kept so they survive
                        // re-serialization.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Bundles optional metadata under field 1, a raw byte payload under field 2, and two ints,
    /// Count and PointCloudIndex, under fields 3 and 4. The class stores Points and Count
    /// independently and derives neither from the other.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class PointCloudMessage : IMessage<PointCloudMessage>, IMessage, IEquatable<PointCloudMessage>, IDeepCloneable<PointCloudMessage>, IBufferMessage
    {
        private static readonly MessageParser<PointCloudMessage> _parser = new MessageParser<PointCloudMessage>(() => new PointCloudMessage());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<PointCloudMessage> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return IxmevoToRhinoReflection.Descriptor.MessageTypes[2]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public PointCloudMessage()
        {
        }

        public PointCloudMessage(PointCloudMessage other) : this()
        {
            // Metadata is deep-cloned, while Points shares the same ByteString; that type is
            // immutable, so the copy cannot see later changes through it.
            metadata_ = other.metadata_ != null ? other.metadata_.Clone() : null;
            points_ = other.points_;
            count_ = other.count_;
            pointCloudIndex_ = other.pointCloudIndex_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public PointCloudMessage Clone()
        {
            return new PointCloudMessage(this);
        }

        public const int MetadataFieldNumber = 1;
        /// <summary>
        /// Null means field 1 is absent. Unlike the scalar fields, presence is kept here: an empty
        /// but non-null metadata is still written as tag 10 with a zero length.
        /// </summary>
        private PointCloudMetadata metadata_;
        public PointCloudMetadata Metadata
        {
            get { return metadata_; }
            set
            {
                metadata_ = value;
            }
        }

        public const int PointsFieldNumber = 2;
        /// <summary>
        /// Defaults to an empty ByteString and the setter rejects null, so Points.Length can be
        /// read without a check.
        /// </summary>
        private ByteString points_ = ByteString.Empty;
        public ByteString Points
        {
            get { return points_; }
            set
            {
                points_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int CountFieldNumber = 3;
        private int count_;
        public int Count
        {
            get { return count_; }
            set
            {
                count_ = value;
            }
        }

        public const int PointCloudIndexFieldNumber = 4;
        private int pointCloudIndex_;
        public int PointCloudIndex
        {
            get { return pointCloudIndex_; }
            set
            {
                pointCloudIndex_ = value;
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as PointCloudMessage);
        }

        public bool Equals(PointCloudMessage other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // object.Equals treats two nulls as equal and null versus an empty metadata as
            // different, and it delegates to the nested Equals otherwise.
            if (!object.Equals(Metadata, other.Metadata)) return false;
            // ByteString equality compares content, not references, so two separately read
            // payloads with identical bytes are equal.
            if (Points != other.Points) return false;
            if (Count != other.Count) return false;
            if (PointCloudIndex != other.PointCloudIndex) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            if (metadata_ != null) hash ^= Metadata.GetHashCode();
            // Hashing, like writing, skips defaults, so an empty payload and a zero Count add
            // nothing.
            if (Points.Length != 0) hash ^= Points.GetHashCode();
            if (Count != 0) hash ^= Count.GetHashCode();
            if (PointCloudIndex != 0) hash ^= PointCloudIndex.GetHashCode();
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

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (metadata_ != null)
            {
                // Tag 10 precedes the nested message, which WriteMessage writes with its own
                // length prefix; an empty metadata still costs 2 bytes, tag and zero length.
                output.WriteRawTag(10);
                output.WriteMessage(Metadata);
            }
            if (Points.Length != 0)
            {
                output.WriteRawTag(18);
                // WriteBytes writes the payload length as a varint and then the bytes unchanged.
                output.WriteBytes(Points);
            }
            if (Count != 0)
            {
                // Tag 24 is (field 3 << 3) | 0. WriteInt32 sign-extends negatives, so a negative
                // Count takes a 10-byte varint.
                output.WriteRawTag(24);
                output.WriteInt32(Count);
            }
            if (PointCloudIndex != 0)
            {
                // Tag 32 is (field 4 << 3) | 0; an index of 0 is not written and reads back as 0.
                output.WriteRawTag(32);
                output.WriteInt32(PointCloudIndex);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (metadata_ != null)
            {
                // ComputeMessageSize includes the nested length prefix, so a metadata body of 20
                // bytes costs 1 + 1 + 20 = 22.
                size += 1 + CodedOutputStream.ComputeMessageSize(Metadata);
            }
            if (Points.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeBytesSize(Points);
            }
            if (Count != 0)
            {
                // ComputeInt32Size is 1 byte for 0..127, 2 for 128..16383, and 10 for any negative
                // value, so Count = 300 costs 1 + 2 = 3 bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(Count);
            }
            if (PointCloudIndex != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(PointCloudIndex);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(PointCloudMessage other)
        {
            if (other == null)
            {
                return;
            }
            // Metadata is merged field by field instead of replaced. This side gets a new instance
            // first if it has none, so the source's metadata object is never stored here.
            if (other.metadata_ != null)
            {
                if (metadata_ == null)
                {
                    Metadata = new PointCloudMetadata();
                }
                Metadata.MergeFrom(other.Metadata);
            }
            if (other.Points.Length != 0)
            {
                // The payload is replaced wholesale, not appended to: merging 12 bytes into 40
                // leaves the 12.
                Points = other.Points;
            }
            if (other.Count != 0)
            {
                Count = other.Count;
            }
            if (other.PointCloudIndex != 0)
            {
                PointCloudIndex = other.PointCloudIndex;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // Every tag-10 record merges into the same metadata object, so fields
                        // split across two records combine, with later scalar values winning.
                        if (metadata_ == null)
                        {
                            Metadata = new PointCloudMetadata();
                        }
                        // ReadMessage reads the length prefix and limits parsing of the nested
                        // message to that many bytes.
                        input.ReadMessage(Metadata);
                        break;
                    case 18:
                        // The latest payload replaces any earlier one.
                        Points = input.ReadBytes();
                        break;
                    case 24:
                        Count = input.ReadInt32();
                        break;
                    case 32:
                        PointCloudIndex = input.ReadInt32();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Holds a name, three optional nested messages (Position, Rotation and Transform) and a
    /// PointCloudCount. Each nested one stays null until it is set, read or merged, and only
    /// non-null ones are written.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class PointCloudMetadata : IMessage<PointCloudMetadata>, IMessage, IEquatable<PointCloudMetadata>, IDeepCloneable<PointCloudMetadata>, IBufferMessage
    {
        private static readonly MessageParser<PointCloudMetadata> _parser = new MessageParser<PointCloudMetadata>(() => new PointCloudMetadata());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<PointCloudMetadata> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return IxmevoToRhinoReflection.Descriptor.MessageTypes[3]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public PointCloudMetadata()
        {
        }

        public PointCloudMetadata(PointCloudMetadata other) : this()
        {
            name_ = other.name_;
            // Each nested message is deep-cloned when present, and a null stays null, so the copy
            // keeps the same set of present fields.
            position_ = other.position_ != null ? other.position_.Clone() : null;
            rotation_ = other.rotation_ != null ? other.rotation_.Clone() : null;
            transform_ = other.transform_ != null ? other.transform_.Clone() : null;
            pointCloudCount_ = other.pointCloudCount_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public PointCloudMetadata Clone()
        {
            return new PointCloudMetadata(this);
        }

        public const int NameFieldNumber = 1;
        /// <summary>
        /// Never null: it starts empty and the setter rejects null.
        /// </summary>
        private string name_ = "";
        public string Name
        {
            get { return name_; }
            set
            {
                name_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int PositionFieldNumber = 2;
        private Vertex3 position_;
        public Vertex3 Position
        {
            get { return position_; }
            set
            {
                position_ = value;
            }
        }

        public const int RotationFieldNumber = 3;
        private Quaternion rotation_;
        public Quaternion Rotation
        {
            get { return rotation_; }
            set
            {
                rotation_ = value;
            }
        }

        public const int TransformFieldNumber = 4;
        private Matrix4x4 transform_;
        public Matrix4x4 Transform
        {
            get { return transform_; }
            set
            {
                transform_ = value;
            }
        }

        public const int PointCloudCountFieldNumber = 5;
        private int pointCloudCount_;
        public int PointCloudCount
        {
            get { return pointCloudCount_; }
            set
            {
                pointCloudCount_ = value;
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as PointCloudMetadata);
        }

        public bool Equals(PointCloudMetadata other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Name != other.Name) return false;
            // A null Position is not equal to an empty Vertex3, so presence matters for equality
            // just as it does for the wire bytes.
            if (!object.Equals(Position, other.Position)) return false;
            if (!object.Equals(Rotation, other.Rotation)) return false;
            if (!object.Equals(Transform, other.Transform)) return false;
            if (PointCloudCount != other.PointCloudCount) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            if (Name.Length != 0) hash ^= Name.GetHashCode();
            // Nested parts count toward the hash only when present, matching the presence rule
            // used for writing.
            if (position_ != null) hash ^= Position.GetHashCode();
            if (rotation_ != null) hash ^= Rotation.GetHashCode();
            if (transform_ != null) hash ^= Transform.GetHashCode();
            if (PointCloudCount != 0) hash ^= PointCloudCount.GetHashCode();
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

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (Name.Length != 0)
            {
                // Tag 10 is (field 1 << 3) | 2; an empty name is not written.
                output.WriteRawTag(10);
                output.WriteString(Name);
            }
            if (position_ != null)
            {
                // Tag 18 is (field 2 << 3) | 2, followed by the length-prefixed Vertex3.
                output.WriteRawTag(18);
                output.WriteMessage(Position);
            }
            if (rotation_ != null)
            {
                // Tag 26 is (field 3 << 3) | 2 for the length-prefixed Quaternion.
                output.WriteRawTag(26);
                output.WriteMessage(Rotation);
            }
            if (transform_ != null)
            {
                // Tag 34 is (field 4 << 3) | 2 for the length-prefixed Matrix4x4.
                output.WriteRawTag(34);
                output.WriteMessage(Transform);
            }
            if (PointCloudCount != 0)
            {
                // Tag 40 is (field 5 << 3) | 0, a varint count.
                output.WriteRawTag(40);
                output.WriteInt32(PointCloudCount);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (Name.Length != 0)
            {
                // A 5-character ASCII name costs 1 tag + 1 length + 5 bytes = 7.
                size += 1 + CodedOutputStream.ComputeStringSize(Name);
            }
            if (position_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(Position);
            }
            if (rotation_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(Rotation);
            }
            if (transform_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(Transform);
            }
            if (PointCloudCount != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(PointCloudCount);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(PointCloudMetadata other)
        {
            if (other == null)
            {
                return;
            }
            if (other.Name.Length != 0)
            {
                Name = other.Name;
            }
            if (other.position_ != null)
            {
                // A missing nested value is created empty before merging, so the merge copies the
                // source's fields into an object this instance owns.
                if (position_ == null)
                {
                    Position = new Vertex3();
                }
                Position.MergeFrom(other.Position);
            }
            if (other.rotation_ != null)
            {
                if (rotation_ == null)
                {
                    Rotation = new Quaternion();
                }
                // Rotation follows the same create-then-merge rule; fields not set in the source
                // keep this side's values.
                Rotation.MergeFrom(other.Rotation);
            }
            if (other.transform_ != null)
            {
                if (transform_ == null)
                {
                    Transform = new Matrix4x4();
                }
                Transform.MergeFrom(other.Transform);
            }
            if (other.PointCloudCount != 0)
            {
                // A zero count in the source cannot reset this side's count.
                PointCloudCount = other.PointCloudCount;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // The last name on the wire wins.
                        Name = input.ReadString();
                        break;
                    case 18:
                        // A repeated tag 18 merges into the existing Position instead of replacing
                        // it.
                        if (position_ == null)
                        {
                            Position = new Vertex3();
                        }
                        input.ReadMessage(Position);
                        break;
                    case 26:
                        if (rotation_ == null)
                        {
                            Rotation = new Quaternion();
                        }
                        input.ReadMessage(Rotation);
                        break;
                    case 34:
                        if (transform_ == null)
                        {
                            Transform = new Matrix4x4();
                        }
                        // Transform follows the same lazy create-and-merge rule as Position and
                        // Rotation.
                        input.ReadMessage(Transform);
                        break;
                    case 40:
                        PointCloudCount = input.ReadInt32();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Carries a success flag, a message and an Id string under fields 1 to 3; both strings default
    /// to empty and reject null.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class PointCloudResponse : IMessage<PointCloudResponse>, IMessage, IEquatable<PointCloudResponse>, IDeepCloneable<PointCloudResponse>, IBufferMessage
    {
        private static readonly MessageParser<PointCloudResponse> _parser = new MessageParser<PointCloudResponse>(() => new PointCloudResponse());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<PointCloudResponse> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return IxmevoToRhinoReflection.Descriptor.MessageTypes[4]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public PointCloudResponse()
        {
        }

        public PointCloudResponse(PointCloudResponse other) : this()
        {
            // All three fields are values or immutable strings, so assigning them makes the copy
            // independent.
            success_ = other.success_;
            message_ = other.message_;
            id_ = other.id_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public PointCloudResponse Clone()
        {
            return new PointCloudResponse(this);
        }

        public const int SuccessFieldNumber = 1;
        private bool success_;
        public bool Success
        {
            get { return success_; }
            set
            {
                success_ = value;
            }
        }

        public const int MessageFieldNumber = 2;
        private string message_ = "";
        public string Message
        {
            get { return message_; }
            set
            {
                message_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int IdFieldNumber = 3;
        private string id_ = "";
        public string Id
        {
            get { return id_; }
            set
            {
                id_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as PointCloudResponse);
        }

        public bool Equals(PointCloudResponse other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Success != other.Success) return false;
            if (Message != other.Message) return false;
            // Id is compared ordinally, like Message.
            if (Id != other.Id) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            if (Success) hash ^= Success.GetHashCode();
            if (Message.Length != 0) hash ^= Message.GetHashCode();
            if (Id.Length != 0) hash ^= Id.GetHashCode();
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

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // A failed response with empty strings encodes to zero bytes, since every field is at
            // its default.
            if (Success)
            {
                output.WriteRawTag(8);
                output.WriteBool(Success);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Message);
            }
            if (Id.Length != 0)
            {
                // Tag 26 is (field 3 << 3) | 2, the length-delimited Id string.
                output.WriteRawTag(26);
                output.WriteString(Id);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (Success)
            {
                size += 1 + 1;
            }
            if (Message.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (Id.Length != 0)
            {
                // An Id of 36 ASCII characters costs 1 tag + 1 length + 36 = 38 bytes.
                size += 1 + CodedOutputStream.ComputeStringSize(Id);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(PointCloudResponse other)
        {
            if (other == null)
            {
                return;
            }
            // A merge can set Success to true but not back to false.
            if (other.Success)
            {
                Success = other.Success;
            }
            if (other.Message.Length != 0)
            {
                Message = other.Message;
            }
            // An empty Id in the source leaves this side's Id in place.
            if (other.Id.Length != 0)
            {
                Id = other.Id;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Success = input.ReadBool();
                        break;
                    case 18:
                        Message = input.ReadString();
                        break;
                    case 26:
                        // The last Id on the wire wins.
                        Id = input.ReadString();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Bundles raw point bytes, an int Count, a packed list of int BorderIndices, a list of
    /// EdgeSection messages and optional FitParameters under fields 1 to 5.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class FitSurfaceMessage : IMessage<FitSurfaceMessage>, IMessage, IEquatable<FitSurfaceMessage>, IDeepCloneable<FitSurfaceMessage>, IBufferMessage
    {
        private static readonly MessageParser<FitSurfaceMessage> _parser = new MessageParser<FitSurfaceMessage>(() => new FitSurfaceMessage());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<FitSurfaceMessage> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return IxmevoToRhinoReflection.Descriptor.MessageTypes[5]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public FitSurfaceMessage()
        {
        }

        public FitSurfaceMessage(FitSurfaceMessage other) : this()
        {
            // Points shares its immutable ByteString; both lists and Parameters are deep-cloned,
            // so edits to the copy do not reach the source.
            points_ = other.points_;
            count_ = other.count_;
            borderIndices_ = other.borderIndices_.Clone();
            edgeSections_ = other.edgeSections_.Clone();
            parameters_ = other.parameters_ != null ? other.parameters_.Clone() : null;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public FitSurfaceMessage Clone()
        {
            return new FitSurfaceMessage(this);
        }

        public const int PointsFieldNumber = 1;
        /// <summary>
        /// Never null: it defaults to empty and the setter rejects null.
        /// </summary>
        private ByteString points_ = ByteString.Empty;
        public ByteString Points
        {
            get { return points_; }
            set
            {
                points_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int CountFieldNumber = 2;
        private int count_;
        public int Count
        {
            get { return count_; }
            set
            {
                count_ = value;
            }
        }

        public const int BorderIndicesFieldNumber = 3;
        /// <summary>
        /// ForInt32(26) writes the list packed: tag 26 = (3 &lt;&lt; 3) | 2, one length, then each
        /// index as a varint. Indices 1, 2, 300 encode as 26, 4, 1, 2, 172, 2, six bytes in all.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_borderIndices_codec
            = FieldCodec.ForInt32(26);
        private readonly RepeatedField<int> borderIndices_ = new RepeatedField<int>();
        public RepeatedField<int> BorderIndices
        {
            get { return borderIndices_; }
        }

        public const int EdgeSectionsFieldNumber = 4;
        /// <summary>
        /// Tag 34 is (field 4 &lt;&lt; 3) | 2; each EdgeSection is written as its own
        /// length-prefixed record.
        /// </summary>
        private static readonly FieldCodec<EdgeSection> _repeated_edgeSections_codec
            = FieldCodec.ForMessage(34, EdgeSection.Parser);
        private readonly RepeatedField<EdgeSection> edgeSections_ = new RepeatedField<EdgeSection>();
        public RepeatedField<EdgeSection> EdgeSections
        {
            get { return edgeSections_; }
        }

        public const int ParametersFieldNumber = 5;
        private FitParameters parameters_;
        public FitParameters Parameters
        {
            get { return parameters_; }
            set
            {
                parameters_ = value;
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as FitSurfaceMessage);
        }

        public bool Equals(FitSurfaceMessage other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Points != other.Points) return false;
            if (Count != other.Count) return false;
            // Both list comparisons depend on order, so the same indices in a different order make
            // the messages unequal.
            if (!borderIndices_.Equals(other.borderIndices_)) return false;
            if (!edgeSections_.Equals(other.edgeSections_)) return false;
            if (!object.Equals(Parameters, other.Parameters)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            if (Points.Length != 0) hash ^= Points.GetHashCode();
            if (Count != 0) hash ^= Count.GetHashCode();
            // The lists are hashed unconditionally, since an empty RepeatedField hashes
            // consistently.
            hash ^= borderIndices_.GetHashCode();
            hash ^= edgeSections_.GetHashCode();
            if (parameters_ != null) hash ^= Parameters.GetHashCode();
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

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (Points.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteBytes(Points);
            }
            if (Count != 0)
            {
                // Tag 16 is (field 2 << 3) | 0; a Count of 0 is not written.
                output.WriteRawTag(16);
                output.WriteInt32(Count);
            }
            // An empty list writes nothing; otherwise the indices go out as one packed block under
            // tag 26.
            borderIndices_.WriteTo(ref output, _repeated_borderIndices_codec);
            edgeSections_.WriteTo(ref output, _repeated_edgeSections_codec);
            if (parameters_ != null)
            {
                // Tag 42 is (field 5 << 3) | 2; Parameters is written only when non-null, even if
                // empty.
                output.WriteRawTag(42);
                output.WriteMessage(Parameters);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (Points.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeBytesSize(Points);
            }
            if (Count != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Count);
            }
            // A packed list counts its tag and length once for the whole block, so the 1, 2, 300
            // example adds 6.
            size += borderIndices_.CalculateSize(_repeated_borderIndices_codec);
            size += edgeSections_.CalculateSize(_repeated_edgeSections_codec);
            if (parameters_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(Parameters);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(FitSurfaceMessage other)
        {
            if (other == null)
            {
                return;
            }
            if (other.Points.Length != 0)
            {
                Points = other.Points;
            }
            if (other.Count != 0)
            {
                Count = other.Count;
            }
            // Both lists append the source's entries after this side's entries.
            borderIndices_.Add(other.borderIndices_);
            edgeSections_.Add(other.edgeSections_);
            if (other.parameters_ != null)
            {
                // A missing Parameters is created empty before merging, so the source's instance
                // is not stored here.
                if (parameters_ == null)
                {
                    Parameters = new FitParameters();
                }
                Parameters.MergeFrom(other.Parameters);
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        Points = input.ReadBytes();
                        break;
                    case 16:
                        Count = input.ReadInt32();
                        break;
                    // Accepts both the packed form under tag 26 and the one-varint-per-tag form
                    // under 24 = (3 << 3) | 0, so input written in either way lands in the same
                    // list.
                    case 26:
                    case 24:
                        borderIndices_.AddEntriesFrom(ref input, _repeated_borderIndices_codec);
                        break;
                    case 34:
                        // Each tag-34 record adds one EdgeSection in wire order.
                        edgeSections_.AddEntriesFrom(ref input, _repeated_edgeSections_codec);
                        break;
                    case 42:
                        if (parameters_ == null)
                        {
                            Parameters = new FitParameters();
                        }
                        // A repeated tag 42 merges into the existing Parameters rather than
                        // replacing it.
                        input.ReadMessage(Parameters);
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Three int fields, StartIndex, EndIndex and Length, under fields 1 to 3. The class stores
    /// Length on its own and neither derives nor checks it against the two indices.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class EdgeSection : IMessage<EdgeSection>, IMessage, IEquatable<EdgeSection>, IDeepCloneable<EdgeSection>, IBufferMessage
    {
        private static readonly MessageParser<EdgeSection> _parser = new MessageParser<EdgeSection>(() => new EdgeSection());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<EdgeSection> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return IxmevoToRhinoReflection.Descriptor.MessageTypes[6]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public EdgeSection()
        {
        }

        public EdgeSection(EdgeSection other) : this()
        {
            // All three fields are plain ints, so the copy shares nothing mutable except through
            // the cloned unknown fields.
            startIndex_ = other.startIndex_;
            endIndex_ = other.endIndex_;
            length_ = other.length_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public EdgeSection Clone()
        {
            return new EdgeSection(this);
        }

        public const int StartIndexFieldNumber = 1;
        private int startIndex_;
        public int StartIndex
        {
            get { return startIndex_; }
            set
            {
                startIndex_ = value;
            }
        }

        public const int EndIndexFieldNumber = 2;
        private int endIndex_;
        public int EndIndex
        {
            get { return endIndex_; }
            set
            {
                endIndex_ = value;
            }
        }

        public const int LengthFieldNumber = 3;
        private int length_;
        public int Length
        {
            get { return length_; }
            set
            {
                length_ = value;
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as EdgeSection);
        }

        public bool Equals(EdgeSection other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Fields are compared in declaration order, and the comparison stops at the first
            // mismatch.
            if (StartIndex != other.StartIndex) return false;
            if (EndIndex != other.EndIndex) return false;
            if (Length != other.Length) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            // Zero values are skipped, so an all-zero section with no unknown fields hashes to 1.
            if (StartIndex != 0) hash ^= StartIndex.GetHashCode();
            if (EndIndex != 0) hash ^= EndIndex.GetHashCode();
            if (Length != 0) hash ^= Length.GetHashCode();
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

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // An all-zero section encodes to zero bytes and reads back equal, since absent ints
            // decode as 0.
            if (StartIndex != 0)
            {
                // Tag 8 is (field 1 << 3) | 0.
                output.WriteRawTag(8);
                output.WriteInt32(StartIndex);
            }
            if (EndIndex != 0)
            {
                // Tag 16 is (field 2 << 3) | 0.
                output.WriteRawTag(16);
                output.WriteInt32(EndIndex);
            }
            if (Length != 0)
            {
                // Tag 24 is (field 3 << 3) | 0; a negative Length, like any negative int here,
                // takes 10 bytes.
                output.WriteRawTag(24);
                output.WriteInt32(Length);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (StartIndex != 0)
            {
                // StartIndex = 5 costs 1 + 1 = 2 bytes, StartIndex = 200 costs 1 + 2 = 3, and any
                // negative value costs 1 + 10 = 11.
                size += 1 + CodedOutputStream.ComputeInt32Size(StartIndex);
            }
            if (EndIndex != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(EndIndex);
            }
            if (Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Length);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(EdgeSection other)
        {
            if (other == null)
            {
                return;
            }
            // Only non-zero source values overwrite, so merging cannot set an index back to 0.
            if (other.StartIndex != 0)
            {
                StartIndex = other.StartIndex;
            }
            if (other.EndIndex != 0)
            {
                EndIndex = other.EndIndex;
            }
            if (other.Length != 0)
            {
                Length = other.Length;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        // A repeated tag 8 overwrites, so the last StartIndex on the wire wins.
                        StartIndex = input.ReadInt32();
                        break;
                    case 16:
                        EndIndex = input.ReadInt32();
                        break;
                    case 24:
                        Length = input.ReadInt32();
                        break;
                    default:
                        // Unrecognised tags are kept and re-emitted after the three known fields.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }
}
