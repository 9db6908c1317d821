/*
 * Defines a protocol buffers message with one required int32 in field 1, together with the builder
 * that creates and parses it. A Builder holds one `result` message and a flag saying whether that
 * message is shared. Every write first goes through PrepareBuilder, which copies a shared message,
 * and BuildPartial hands `result` out and marks it shared again. Parsing runs ParseFrom, then
 * Builder.MergeFrom over the coded stream, then BuildParsed. WriteTo emits the known field and
 * then any fields kept in UnknownFields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCStatus : pb::GeneratedMessage<CCStatus, CCStatus.Builder> {
    private CCStatus() { }
    /// <summary>
    /// Shared empty message; builders start from it marked read-only, so no builder writes into it
    /// directly.
    /// </summary>
    private static readonly CCStatus defaultInstance = new CCStatus().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sort order because MergeFrom binary-searches it; _cCStatusFieldTags is
    /// matched to it by index.
    /// </summary>
    private static readonly string[] _cCStatusFieldNames = new string[] { "status" };
    /// <summary>
    /// 8 is field number 1 shifted left by three bits, with wire type 0 (varint) in the low bits.
    /// </summary>
    private static readonly uint[] _cCStatusFieldTags = new uint[] { 8 };

    public static CCStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCStatus, CCStatus.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCStatus__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence is tracked apart from the value, so a status explicitly set to 0 still counts as
    /// present and is written.
    /// </summary>
    private bool hasStatus;
    private int status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public int Status {
      get { return status_; }
    }

    /// <summary>
    /// The field is required, so a message whose status was never set reports uninitialized; the
    /// builder's IsInitialized forwards to this.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStatus) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize computes the size and caches it in memoizedSerializedSize before
      // any bytes are written.
      int size = SerializedSize;
      string[] field_names = _cCStatusFieldNames;
      if (hasStatus) {
        output.WriteInt32(1, field_names[0], Status);
      }
      // Unknown fields go after the known one, so fields this type does not recognize survive a
      // parse and rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed; a real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Worked example: status 5 costs one tag byte plus one varint byte, 2 in total. Status -1
    /// costs 1 + 10 = 11, because a negative int32 is encoded as a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Status);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCStatus ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without freezing it; later edits are kept out by the builder's
    /// resultIsReadOnly flag instead.
    /// </summary>
    private CCStatus MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCStatus prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCStatus, Builder> {
      /// <summary>
      /// True while `result` is shared (the default instance, a prototype, or a message already
      /// returned by BuildPartial) and must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private CCStatus result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The flag is cleared before MergeFrom(original) because that MergeFrom calls PrepareBuilder
      /// again; with the flag still set it would copy once more and recurse without end.
      /// </summary>
      private CCStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          CCStatus original = result;
          result = new CCStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without allocating; the next setter makes the copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each copies before writing; a
      /// writable one is copied into the new builder by merging.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCStatus.Descriptor; }
      }

      public override CCStatus DefaultInstanceForType {
        get { return global::zenradex.CCStatus.DefaultInstance; }
      }

      /// <summary>
      /// No IsInitialized check is made here. Marking the result read-only makes later setters on
      /// this builder copy first, instead of changing the message just returned.
      /// </summary>
      public override CCStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCStatus) {
          return MergeFrom((CCStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCStatus other) {
        // Merging the default instance changes nothing, and returning before PrepareBuilder avoids
        // copying a shared result.
        if (other == global::zenradex.CCStatus.DefaultInstance) return this;
        PrepareBuilder();
        // Only a status set in `other` overwrites this one; an unset status leaves the current
        // value.
        if (other.HasStatus) {
          Status = other.Status;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports no more. It also stops at an end-group tag when this
      /// message is being read as a group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from input that names fields instead of numbering
          // them. The name is mapped back to its tag: "status" is found at index 0 and becomes tag
          // 8.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCStatusFieldTags[field_ordinal];
            else {
              // Created only on the first unknown field and seeded with the unknown fields already
              // held, so earlier ones are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Zero is never a valid wire tag, so an unnamed tag 0 fails the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the enclosing group; unknown fields are stored before
              // returning so the caller's parse can go on.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 writes into status_ and its return value becomes the presence flag.
              // Writing `result` directly works because PrepareBuilder already ran at the top.
              result.hasStatus = input.ReadInt32(ref result.status_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public int Status {
        get { return result.Status; }
        set { SetStatus(value); }
      }
      /// <summary>
      /// No range check is made: any int32 is accepted, negatives included.
      /// </summary>
      public Builder SetStatus(int value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor makes that type's static initialization run before this type's
    /// Descriptor and InternalFieldAccessors read its fields; the comparison result is discarded.
    /// </summary>
    static CCStatus() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
