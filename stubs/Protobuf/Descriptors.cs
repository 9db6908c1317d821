// Stand-in for the protobuf-csharp-port 2.4.1 runtime: file and message descriptors, field accessor tables
// and the freezable list that the generated zenradex messages use.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FileDescriptor
    {
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        FileDescriptor(IList<MessageDescriptor> messageTypes) { MessageTypes = messageTypes; }
        public IList<MessageDescriptor> MessageTypes { get; }

        /// <summary>
        /// Keeps only the name of each top-level message type and ignores the dependencies and the
        /// registry the assigner returns, whereas the protobuf-csharp-port runtime builds full
        /// descriptors with fields, nested types and cross-links.
        /// </summary>
        public static void InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies, InternalDescriptorAssigner descriptorAssigner)
        {
            var proto = Google.Protobuf.Reflection.FileDescriptorProto.Parser.ParseFrom(descriptorData);
            var types = new List<MessageDescriptor>();
            foreach (var type in proto.MessageType) types.Add(new MessageDescriptor(type.Name));
            descriptorAssigner(new FileDescriptor(types.AsReadOnly()));
        }
    }

    public sealed class MessageDescriptor
    {
        internal MessageDescriptor(string name) { Name = name; }
        public string Name { get; }
    }
}

namespace Google.ProtocolBuffers.FieldAccess
{
    public sealed class FieldAccessorTable<TMessage, TBuilder>
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        public FieldAccessorTable(MessageDescriptor descriptor, string[] propertyNames) { }
    }
}

namespace Google.ProtocolBuffers.Collections
{
    public sealed class PopsicleList<T> : Collection<T>
    {
        bool readOnly;
        public void MakeReadOnly() { readOnly = true; }
        public void Add(IEnumerable<T> collection) { foreach (T item in collection) Add(item); }
        void Check() { if (readOnly) throw new System.NotSupportedException("List is read-only"); }
        protected override void InsertItem(int index, T item) { Check(); base.InsertItem(index, item); }
        protected override void SetItem(int index, T item) { Check(); base.SetItem(index, item); }
        protected override void RemoveItem(int index) { Check(); base.RemoveItem(index); }
        protected override void ClearItems() { Check(); base.ClearItems(); }
    }
}
