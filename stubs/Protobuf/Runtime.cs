// Stand-in for the protobuf-csharp-port 2.4.1 runtime (namespace Google.ProtocolBuffers): only what the
// generated zenradex messages and the game call. The wire encoding is done by Google.Protobuf.
using System;
using System.Collections.Generic;
using System.IO;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using gp = Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public interface IMessage
    {
        bool IsInitialized { get; }
        int SerializedSize { get; }
        void WriteTo(ICodedOutputStream output);
        IBuilderLite WeakCreateBuilderForType();
    }

    public interface IBuilderLite
    {
        IBuilderLite WeakMergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);
        IMessage WeakBuildPartial();
    }

    public interface ICodedInputStream
    {
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool ReadInt32(ref int value);
        bool ReadInt64(ref long value);
        bool ReadBool(ref bool value);
        bool ReadFloat(ref float value);
        bool ReadString(ref string value);
        void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry);
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessage;
        bool SkipField();
    }

    public interface ICodedOutputStream
    {
        void WriteInt32(int fieldNumber, string fieldName, int value);
        void WriteInt64(int fieldNumber, string fieldName, long value);
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteFloat(int fieldNumber, string fieldName, float value);
        void WriteString(int fieldNumber, string fieldName, string value);
        void WriteMessage(int fieldNumber, string fieldName, IMessage value);
        void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessage;
    }

    sealed class CodedInputStream : ICodedInputStream
    {
        readonly gp.CodedInputStream s;
        internal CodedInputStream(byte[] data) { s = new gp.CodedInputStream(data); }
        public bool ReadTag(out uint fieldTag, out string fieldName) { fieldName = null; fieldTag = s.ReadTag(); return fieldTag != 0; }
        public bool ReadInt32(ref int value) { value = s.ReadInt32(); return true; }
        public bool ReadInt64(ref long value) { value = s.ReadInt64(); return true; }
        public bool ReadBool(ref bool value) { value = s.ReadBool(); return true; }
        public bool ReadFloat(ref float value) { value = s.ReadFloat(); return true; }
        public bool ReadString(ref string value) { value = s.ReadString(); return true; }
        public void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry)
        {
            // Each nested message is parsed from a fresh stream over its own bytes, so no nesting
            // depth is counted, unlike the protobuf-csharp-port runtime, which throws once its
            // recursion limit is passed.
            builder.WeakMergeFrom(new CodedInputStream(s.ReadBytes().ToByteArray()), extensionRegistry);
        }
        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessage
        {
            IBuilderLite builder = messageType.WeakCreateBuilderForType();
            ReadMessage(builder, registry);
            list.Add((T)builder.WeakBuildPartial());
        }
        public bool SkipField() { s.SkipLastField(); return true; }
    }

    public sealed class CodedOutputStream : ICodedOutputStream
    {
        readonly gp.CodedOutputStream s;
        internal CodedOutputStream(gp.CodedOutputStream s) { this.s = s; }
        static int Tag(int n) { return gp.CodedOutputStream.ComputeTagSize(n); }
        public static int ComputeInt32Size(int fieldNumber, int value) { return Tag(fieldNumber) + gp.CodedOutputStream.ComputeInt32Size(value); }
        public static int ComputeInt64Size(int fieldNumber, long value) { return Tag(fieldNumber) + gp.CodedOutputStream.ComputeInt64Size(value); }
        public static int ComputeBoolSize(int fieldNumber, bool value) { return Tag(fieldNumber) + 1; }
        public static int ComputeFloatSize(int fieldNumber, float value) { return Tag(fieldNumber) + 4; }
        public static int ComputeStringSize(int fieldNumber, string value) { return Tag(fieldNumber) + gp.CodedOutputStream.ComputeStringSize(value); }
        public static int ComputeMessageSize(int fieldNumber, IMessage value)
        {
            int size = value.SerializedSize;
            return Tag(fieldNumber) + gp.CodedOutputStream.ComputeLengthSize(size) + size;
        }
        void Tag(int n, gp.WireFormat.WireType type) { s.WriteTag(n, type); }
        public void WriteInt32(int fieldNumber, string fieldName, int value) { Tag(fieldNumber, gp.WireFormat.WireType.Varint); s.WriteInt32(value); }
        public void WriteInt64(int fieldNumber, string fieldName, long value) { Tag(fieldNumber, gp.WireFormat.WireType.Varint); s.WriteInt64(value); }
        public void WriteBool(int fieldNumber, string fieldName, bool value) { Tag(fieldNumber, gp.WireFormat.WireType.Varint); s.WriteBool(value); }
        public void WriteFloat(int fieldNumber, string fieldName, float value) { Tag(fieldNumber, gp.WireFormat.WireType.Fixed32); s.WriteFloat(value); }
        public void WriteString(int fieldNumber, string fieldName, string value) { Tag(fieldNumber, gp.WireFormat.WireType.LengthDelimited); s.WriteString(value); }
        public void WriteMessage(int fieldNumber, string fieldName, IMessage value)
        {
            Tag(fieldNumber, gp.WireFormat.WireType.LengthDelimited);
            s.WriteLength(value.SerializedSize);
            value.WriteTo(this);
        }
        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessage
        {
            foreach (T value in list) WriteMessage(fieldNumber, fieldName, value);
        }
    }

    public static class WireFormat
    {
        public static bool IsEndGroupTag(uint tag) { return (tag & 7) == 4; }
    }

    public class InvalidProtocolBufferException : IOException
    {
        internal InvalidProtocolBufferException(string message) : base(message) { }
        public static InvalidProtocolBufferException InvalidTag() { return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero)."); }
    }

    public class UninitializedMessageException : Exception
    {
        internal UninitializedMessageException(string message) : base(message) { }
    }

    public static class ThrowHelper
    {
        public static void ThrowIfNull(object value, string name) { if (value == null) throw new ArgumentNullException(name); }
    }

    public sealed class ExtensionRegistry
    {
        public static readonly ExtensionRegistry Empty = new ExtensionRegistry();
        ExtensionRegistry() { }
    }

    public sealed class ByteString
    {
        internal readonly byte[] bytes;
        ByteString(byte[] bytes) { this.bytes = bytes; }
        public static ByteString CopyFrom(byte[] bytes) { return new ByteString((byte[])bytes.Clone()); }
    }

    // Unknown fields are skipped on parse and not kept.
    public sealed class UnknownFieldSet
    {
        internal static readonly UnknownFieldSet Empty = new UnknownFieldSet();
        UnknownFieldSet() { }
        public int SerializedSize { get { return 0; } }
        public void WriteTo(ICodedOutputStream output) { }
        public static Builder CreateBuilder(UnknownFieldSet original) { return new Builder(); }
        public sealed class Builder
        {
            internal Builder() { }
            public UnknownFieldSet Build() { return Empty; }
        }
    }

    public abstract class GeneratedMessage<TMessage, TBuilder> : IMessage
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        public abstract TMessage DefaultInstanceForType { get; }
        protected abstract TMessage ThisMessage { get; }
        protected abstract FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors { get; }
        public abstract bool IsInitialized { get; }
        public abstract int SerializedSize { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract TBuilder ToBuilder();
        public abstract TBuilder CreateBuilderForType();
        public UnknownFieldSet UnknownFields { get { return UnknownFieldSet.Empty; } }

        public byte[] ToByteArray()
        {
            byte[] data = new byte[SerializedSize];
            gp.CodedOutputStream output = new gp.CodedOutputStream(data);
            WriteTo(new CodedOutputStream(output));
            output.CheckNoSpaceLeft();
            return data;
        }

        IBuilderLite IMessage.WeakCreateBuilderForType() { return CreateBuilderForType(); }
    }

    public abstract class GeneratedBuilder<TMessage, TBuilder> : IBuilderLite
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }
        protected abstract TMessage MessageBeingBuilt { get; }
        public abstract bool IsInitialized { get; }
        public abstract MessageDescriptor DescriptorForType { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract TMessage BuildPartial();
        public abstract TBuilder MergeFrom(TMessage other);
        public abstract TBuilder MergeFrom(ICodedInputStream input);
        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        /// <summary>
        /// Any merge that a generated override does not handle throws here, even one from a message
        /// of the same type, whereas the protobuf-csharp-port runtime merges such a message field
        /// by field through its descriptor.
        /// </summary>
        public virtual TBuilder MergeFrom(IMessage other)
        {
            throw new ArgumentException("Cannot merge a " + other.GetType().Name + " into a " + typeof(TMessage).Name);
        }

        public TBuilder MergeFrom(byte[] data) { return MergeFrom(data, ExtensionRegistry.Empty); }
        public TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            try
            {
                return MergeFrom(new CodedInputStream(data), extensionRegistry);
            }
            catch (gp.InvalidProtocolBufferException e)
            {
                throw new InvalidProtocolBufferException(e.Message);
            }
        }
        public TBuilder MergeFrom(ByteString data) { return MergeFrom(data.bytes); }
        public TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry) { return MergeFrom(data.bytes, extensionRegistry); }
        public TBuilder MergeFrom(Stream input) { return MergeFrom(input, ExtensionRegistry.Empty); }
        public TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            MemoryStream data = new MemoryStream();
            input.CopyTo(data);
            return MergeFrom(data.ToArray(), extensionRegistry);
        }
        public TBuilder MergeDelimitedFrom(Stream input) { return MergeDelimitedFrom(input, ExtensionRegistry.Empty); }
        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            int length = 0;
            for (int shift = 0, b = 128; b > 127; shift += 7)
            {
                if ((b = input.ReadByte()) < 0) throw new InvalidProtocolBufferException("Truncated message length.");
                length |= (b & 127) << shift;
            }
            byte[] data = new byte[length];
            for (int read = 0, n; read < length; read += n)
                if ((n = input.Read(data, read, length - read)) <= 0) throw new InvalidProtocolBufferException("Truncated message.");
            return MergeFrom(data, extensionRegistry);
        }

        public TMessage Build()
        {
            if (!IsInitialized) throw new UninitializedMessageException(typeof(TMessage).Name + " is missing required fields.");
            return BuildPartial();
        }

        public TMessage BuildParsed()
        {
            if (!IsInitialized) throw new InvalidProtocolBufferException(typeof(TMessage).Name + " is missing required fields.");
            return BuildPartial();
        }

        /// <summary>
        /// The builder's unknown fields always read as empty, and any set given to the setter or to
        /// MergeUnknownFields is dropped, whereas the protobuf-csharp-port runtime keeps them and
        /// writes them back out.
        /// </summary>
        public UnknownFieldSet UnknownFields { get { return UnknownFieldSet.Empty; } set { } }
        public TBuilder MergeUnknownFields(UnknownFieldSet unknownFields) { return ThisBuilder; }
        /// <summary>
        /// The field is skipped and true is returned, with nothing added to unknownFields; the
        /// protobuf-csharp-port runtime stores the field there and returns false on an end-group
        /// tag.
        /// </summary>
        protected bool ParseUnknownField(ICodedInputStream input, UnknownFieldSet.Builder unknownFields, ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            return input.SkipField();
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) { return MergeFrom(input, extensionRegistry); }
        IMessage IBuilderLite.WeakBuildPartial() { return BuildPartial(); }
    }
}
