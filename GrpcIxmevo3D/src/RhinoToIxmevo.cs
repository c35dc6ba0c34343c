/*
 * Defines four protobuf message classes: ConnectMessage holds an int Port, ConnectionResponse a
 * bool Connected, TrimSurfaceRequest a list of Vertex4 Points, a NurbsPatch Patch and a string
 * Name, and TrimSurfaceResponse the same Points and Patch. Each class finds its metadata by
 * position in RhinoToIxmevoReflection.Descriptor. Serialising goes WriteTo, then WriteRawMessage,
 * then InternalWriteTo, while parsing goes Parser or MergeFrom(CodedInputStream), then
 * ReadRawMessage, then the InternalMergeFrom tag loop. CalculateSize must agree byte for byte with
 * InternalWriteTo, because the runtime uses it for length prefixes. Unrecognised fields are kept
 * and written back out.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

using System;
using System.Diagnostics;

namespace GrpcIxmevo3D
{
    /// <summary>
    /// Makes the debugger show the JSON text from ToString without surrounding quotes.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class ConnectMessage : IMessage<ConnectMessage>, IMessage, IEquatable<ConnectMessage>, IDeepCloneable<ConnectMessage>, IBufferMessage
    {
        /// <summary>
        /// Shared by all threads; its factory makes a fresh empty message for every parse, and the
        /// parse then fills that message through InternalMergeFrom.
        /// </summary>
        private static readonly MessageParser<ConnectMessage> _parser = new MessageParser<ConnectMessage>(() => new ConnectMessage());
        /// <summary>
        /// Stays null until a field with an unknown tag is read or merged in. It is kept so that
        /// re-serialising the message preserves data from newer senders.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        public static MessageParser<ConnectMessage> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            // Position 0 in the message list of RhinoToIxmevoReflection's descriptor, so the
            // position must match where ConnectMessage is declared in that descriptor.
            get { return RhinoToIxmevoReflection.Descriptor.MessageTypes[0]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public ConnectMessage()
        {
        }

        /// <summary>
        /// Port is a value type and is copied directly. The unknown fields are cloned so that later
        /// merges into the copy leave the source untouched.
        /// </summary>
        public ConnectMessage(ConnectMessage other) : this()
        {
            port_ = other.port_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public ConnectMessage Clone()
        {
            return new ConnectMessage(this);
        }

        /// <summary>
        /// Field number 1 with the varint wire type gives the tag byte 8 (1 &lt;&lt; 3 | 0) that is
        /// used when reading and writing.
        /// </summary>
        public const int PortFieldNumber = 1;
        private int port_;
        public int Port
        {
            get { return port_; }
            set
            {
                port_ = value;
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as ConnectMessage);
        }

        public bool Equals(ConnectMessage other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Port != other.Port) return false;
            // Two messages with the same Port still differ if only one of them carries unknown
            // fields.
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            // A Port of 0 adds nothing, so a fresh message hashes to 1. Equal messages still hash
            // alike because Equals compares the same two parts.
            if (Port != 0) hash ^= Port.GetHashCode();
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
            // Zero is the default and is left out of the output. A reader that finds no field 1
            // gets 0, so the value survives the round trip.
            if (Port != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Port);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (Port != 0)
            {
                // One tag byte plus the varint length. For example, Port 8080 needs 2 varint
                // bytes, giving 3, while any negative Port takes 10 varint bytes, giving 11.
                size += 1 + CodedOutputStream.ComputeInt32Size(Port);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(ConnectMessage other)
        {
            if (other == null)
            {
                return;
            }
            // Because zero is skipped, merging can never reset a non-zero Port back to 0.
            if (other.Port != 0)
            {
                Port = other.Port;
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
            // ReadTag returns 0 at the end of the input, or at the end of the enclosing
            // length-limited message, and that ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        // If tag 8 appears more than once, each read overwrites the last, so the
                        // final value wins.
                        Port = input.ReadInt32();
                        break;
                    default:
                        // The field is read whole and stored, so an unrecognised tag does not
                        // break parsing of the fields after it.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class ConnectionResponse : IMessage<ConnectionResponse>, IMessage, IEquatable<ConnectionResponse>, IDeepCloneable<ConnectionResponse>, IBufferMessage
    {
        private static readonly MessageParser<ConnectionResponse> _parser = new MessageParser<ConnectionResponse>(() => new ConnectionResponse());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<ConnectionResponse> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            // Position 1 in RhinoToIxmevoReflection's message list.
            get { return RhinoToIxmevoReflection.Descriptor.MessageTypes[1]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public ConnectionResponse()
        {
        }

        public ConnectionResponse(ConnectionResponse other) : this()
        {
            connected_ = other.connected_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public ConnectionResponse Clone()
        {
            return new ConnectionResponse(this);
        }

        public const int ConnectedFieldNumber = 1;
        private bool connected_;
        public bool Connected
        {
            get { return connected_; }
            set
            {
                connected_ = value;
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as ConnectionResponse);
        }

        public bool Equals(ConnectionResponse other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Connected != other.Connected) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            // Only true contributes, which matches the serialisation rule that false is never
            // written.
            if (Connected) hash ^= Connected.GetHashCode();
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
            // False is the default, so a disconnected response serialises to zero bytes (apart
            // from any unknown fields).
            if (Connected)
            {
                output.WriteRawTag(8);
                output.WriteBool(Connected);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (Connected)
            {
                // One byte for tag 8 and one byte for the bool's varint, 0 or 1.
                size += 1 + 1;
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(ConnectionResponse other)
        {
            if (other == null)
            {
                return;
            }
            // Merging can set Connected to true but never back to false.
            if (other.Connected)
            {
                Connected = other.Connected;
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
                        // Any non-zero varint reads as true.
                        Connected = input.ReadBool();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class TrimSurfaceRequest : IMessage<TrimSurfaceRequest>, IMessage, IEquatable<TrimSurfaceRequest>, IDeepCloneable<TrimSurfaceRequest>, IBufferMessage
    {
        private static readonly MessageParser<TrimSurfaceRequest> _parser = new MessageParser<TrimSurfaceRequest>(() => new TrimSurfaceRequest());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<TrimSurfaceRequest> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            // Position 2 in RhinoToIxmevoReflection's message list.
            get { return RhinoToIxmevoReflection.Descriptor.MessageTypes[2]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public TrimSurfaceRequest()
        {
        }

        public TrimSurfaceRequest(TrimSurfaceRequest other) : this()
        {
            // Clone gives a new list and clones each Vertex4 as well, so editing points in the
            // copy leaves the source alone.
            points_ = other.points_.Clone();
            // A null patch stays null, which keeps "absent" distinct from an empty NurbsPatch.
            patch_ = other.patch_ != null ? other.patch_.Clone() : null;
            // Strings are immutable, so sharing the reference is enough.
            name_ = other.name_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public TrimSurfaceRequest Clone()
        {
            return new TrimSurfaceRequest(this);
        }

        public const int PointsFieldNumber = 1;
        /// <summary>
        /// Tag 10 is field 1 with the length-delimited wire type. Each Vertex4 is written as its
        /// own tagged, length-prefixed entry.
        /// </summary>
        private static readonly FieldCodec<Vertex4> _repeated_points_codec
            = FieldCodec.ForMessage(10, Vertex4.Parser);
        /// <summary>
        /// The field is readonly and has no setter, so callers change the contents through Points
        /// and never replace the list itself.
        /// </summary>
        private readonly RepeatedField<Vertex4> points_ = new RepeatedField<Vertex4>();
        public RepeatedField<Vertex4> Points
        {
            get { return points_; }
        }

        public const int PatchFieldNumber = 2;
        /// <summary>
        /// Null means the field is absent. A non-null but empty NurbsPatch is still written, as tag
        /// 18 with length 0.
        /// </summary>
        private NurbsPatch patch_;
        public NurbsPatch Patch
        {
            get { return patch_; }
            set
            {
                patch_ = value;
            }
        }

        public const int NameFieldNumber = 3;
        /// <summary>
        /// Starts as an empty string and never holds null, because of the setter check, so
        /// Name.Length is safe to use everywhere below.
        /// </summary>
        private string name_ = "";
        public string Name
        {
            get { return name_; }
            set
            {
                // Assigning null throws ArgumentNullException instead of storing it.
                name_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as TrimSurfaceRequest);
        }

        public bool Equals(TrimSurfaceRequest other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // RepeatedField equality compares counts and then elements in order, so the same
            // points in a different order are not equal.
            if (!points_.Equals(other.points_)) return false;
            if (!object.Equals(Patch, other.Patch)) return false;
            if (Name != other.Name) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            hash ^= points_.GetHashCode();
            if (patch_ != null) hash ^= Patch.GetHashCode();
            if (Name.Length != 0) hash ^= Name.GetHashCode();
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
            // An empty list writes nothing. Otherwise each element is written with tag 10, in list
            // order.
            points_.WriteTo(ref output, _repeated_points_codec);
            if (patch_ != null)
            {
                // Tag 18 is field 2, length-delimited. WriteMessage adds the length prefix that
                // CalculateSize accounts for.
                output.WriteRawTag(18);
                output.WriteMessage(Patch);
            }
            if (Name.Length != 0)
            {
                // Tag 26 is field 3, length-delimited. The string is written as UTF-8 with a
                // length prefix.
                output.WriteRawTag(26);
                output.WriteString(Name);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            size += points_.CalculateSize(_repeated_points_codec);
            if (patch_ != null)
            {
                // ComputeMessageSize already includes the nested length prefix, so only the single
                // tag byte is added here.
                size += 1 + CodedOutputStream.ComputeMessageSize(Patch);
            }
            if (Name.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Name);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(TrimSurfaceRequest other)
        {
            if (other == null)
            {
                return;
            }
            // The other message's points are appended after the existing ones, not used to replace
            // them.
            points_.Add(other.points_);
            if (other.patch_ != null)
            {
                // The nested patch is merged field by field rather than replaced, so values
                // already in this Patch survive wherever the other patch holds defaults.
                if (patch_ == null)
                {
                    Patch = new NurbsPatch();
                }
                Patch.MergeFrom(other.Patch);
            }
            if (other.Name.Length != 0)
            {
                Name = other.Name;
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
                        // Each occurrence of tag 10 appends one more Vertex4, so points split
                        // across the input are joined in order.
                        points_.AddEntriesFrom(ref input, _repeated_points_codec);
                        break;
                    case 18:
                        // If a Patch already exists, whether from an earlier tag 18 or set by the
                        // caller, the new bytes merge into it instead of replacing it.
                        if (patch_ == null)
                        {
                            Patch = new NurbsPatch();
                        }
                        input.ReadMessage(Patch);
                        break;
                    case 26:
                        // The last tag 26 in the input decides the Name.
                        Name = input.ReadString();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class TrimSurfaceResponse : IMessage<TrimSurfaceResponse>, IMessage, IEquatable<TrimSurfaceResponse>, IDeepCloneable<TrimSurfaceResponse>, IBufferMessage
    {
        private static readonly MessageParser<TrimSurfaceResponse> _parser = new MessageParser<TrimSurfaceResponse>(() => new TrimSurfaceResponse());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<TrimSurfaceResponse> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            // Position 3 in RhinoToIxmevoReflection's message list.
            get { return RhinoToIxmevoReflection.Descriptor.MessageTypes[3]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public TrimSurfaceResponse()
        {
        }

        public TrimSurfaceResponse(TrimSurfaceResponse other) : this()
        {
            // Same deep-copy rule as the request: the point list and a non-null patch are cloned,
            // so the copy shares no mutable state with the source.
            points_ = other.points_.Clone();
            patch_ = other.patch_ != null ? other.patch_.Clone() : null;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public TrimSurfaceResponse Clone()
        {
            return new TrimSurfaceResponse(this);
        }

        public const int PointsFieldNumber = 1;
        private static readonly FieldCodec<Vertex4> _repeated_points_codec
            = FieldCodec.ForMessage(10, Vertex4.Parser);
        /// <summary>
        /// Same codec and tag 10 as TrimSurfaceRequest.Points, so the first two fields of the two
        /// messages share one wire layout.
        /// </summary>
        private readonly RepeatedField<Vertex4> points_ = new RepeatedField<Vertex4>();
        public RepeatedField<Vertex4> Points
        {
            get { return points_; }
        }

        public const int PatchFieldNumber = 2;
        private NurbsPatch patch_;
        public NurbsPatch Patch
        {
            get { return patch_; }
            set
            {
                patch_ = value;
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as TrimSurfaceResponse);
        }

        public bool Equals(TrimSurfaceResponse other)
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
            // Patches compare by value through NurbsPatch.Equals, while two null patches count as
            // equal.
            if (!object.Equals(Patch, other.Patch)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            hash ^= points_.GetHashCode();
            if (patch_ != null) hash ^= Patch.GetHashCode();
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
            // Points are written before the patch, in field-number order. Readers accept any
            // order, because InternalMergeFrom dispatches on each tag.
            points_.WriteTo(ref output, _repeated_points_codec);
            if (patch_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(Patch);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            size += points_.CalculateSize(_repeated_points_codec);
            if (patch_ != null)
            {
                // As in the request, one tag byte plus the length-prefixed size of the nested
                // patch.
                size += 1 + CodedOutputStream.ComputeMessageSize(Patch);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(TrimSurfaceResponse other)
        {
            if (other == null)
            {
                return;
            }
            // Appending means that merging the same response twice duplicates every point.
            points_.Add(other.points_);
            if (other.patch_ != null)
            {
                if (patch_ == null)
                {
                    Patch = new NurbsPatch();
                }
                Patch.MergeFrom(other.Patch);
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
                        // Repeated tag-10 entries accumulate, in input order.
                        points_.AddEntriesFrom(ref input, _repeated_points_codec);
                        break;
                    case 18:
                        if (patch_ == null)
                        {
                            Patch = new NurbsPatch();
                        }
                        // ReadMessage reads the length prefix and parses only that many bytes into
                        // Patch.
                        input.ReadMessage(Patch);
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }
}
