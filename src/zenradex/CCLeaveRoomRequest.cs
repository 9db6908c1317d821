/*
 * Holds a protobuf message with a required user_id string (field 1) and an optional int type
 * (field 2), together with its Builder. Messages come from ParseFrom or from Builder setters. The
 * builder shares a read-only message until its first change, then copies it into a fresh instance
 * that only it writes to, and BuildPartial hands that instance out and marks it shared again.
 * WriteTo and CalcSerializedSize visit the present fields in field-number order and cache the byte
 * count. Parsing accepts numeric tags or field names, and unrecognised fields are kept in
 * UnknownFields so that WriteTo emits them again.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCLeaveRoomRequest : pb::GeneratedMessage<CCLeaveRoomRequest, CCLeaveRoomRequest.Builder> {
    private CCLeaveRoomRequest() { }
    private static readonly CCLeaveRoomRequest defaultInstance = new CCLeaveRoomRequest().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally so MergeFrom can BinarySearch a field name; each name pairs with the tag at
    /// the same index in the next array.
    /// </summary>
    private static readonly string[] _cCLeaveRoomRequestFieldNames = new string[] { "type", "user_id" };
    /// <summary>
    /// Each tag is the field number shifted left by three, ORed with the wire type: user_id is
    /// (1&lt;&lt;3)|2 = 10 for a length-delimited string, and type is (2&lt;&lt;3)|0 = 16 for a
    /// varint.
    /// </summary>
    private static readonly uint[] _cCLeaveRoomRequestFieldTags = new uint[] { 16, 10 };

    public static CCLeaveRoomRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCLeaveRoomRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCLeaveRoomRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCLeaveRoomRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCLeaveRoomRequest, CCLeaveRoomRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCLeaveRoomRequest__FieldAccessorTable; }
    }

    private bool hasUserId;
    /// <summary>
    /// Starts as the empty string so UserId never returns null; hasUserId, not the value, decides
    /// whether the field is written.
    /// </summary>
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    private bool hasType;
    private int type_;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
    }

    /// <summary>
    /// Only user_id is required; type may be absent.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserId) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize first computes and caches the size before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _cCLeaveRoomRequestFieldNames;
      if (hasUserId) {
        // field_names[1] is "user_id" because the name array is sorted rather than kept in field
        // order.
        output.WriteString(1, field_names[1], UserId);
      }
      if (hasType) {
        output.WriteInt32(2, field_names[0], Type);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any real size is zero or more.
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
    /// Sums the tag, length and value bytes of each present field, then adds the unknown fields.
    /// Example: UserId "abc" with Type unset gives 1 tag byte + 1 length byte + 3 = 5 bytes. The
    /// result is cached, so it holds only while the message is unchanged; builders write to a
    /// message only before BuildPartial hands it out.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Type);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// BuildParsed applies the IsInitialized check, so data without user_id is rejected instead of
    /// being returned.
    /// </summary>
    public static CCLeaveRoomRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; handed-out messages stay unchanged because the builder stops
    /// writing to a result once resultIsReadOnly is set.
    /// </summary>
    private CCLeaveRoomRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCLeaveRoomRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCLeaveRoomRequest, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private CCLeaveRoomRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCLeaveRoomRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step that runs before every mutation. resultIsReadOnly is cleared before
      /// MergeFrom(original) because that MergeFrom calls PrepareBuilder again, and the other order
      /// would recurse without end. Merging from the default instance returns at once and leaves
      /// the fresh empty message.
      /// </summary>
      private CCLeaveRoomRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCLeaveRoomRequest original = result;
          result = new CCLeaveRoomRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCLeaveRoomRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again; a private one is copied through MergeFrom so the two
      /// builders don't write into one object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCLeaveRoomRequest.Descriptor; }
      }

      public override CCLeaveRoomRequest DefaultInstanceForType {
        get { return global::zenradex.CCLeaveRoomRequest.DefaultInstance; }
      }

      /// <summary>
      /// Does not check required fields. Setting resultIsReadOnly means the next setter copies
      /// first, so later builder calls leave the returned message unchanged.
      /// </summary>
      public override CCLeaveRoomRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCLeaveRoomRequest) {
          return MergeFrom((CCLeaveRoomRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields the other message has set, so unset fields never overwrite values
      /// here; merging the default instance changes nothing.
      /// </summary>
      public override Builder MergeFrom(CCLeaveRoomRequest other) {
        if (other == global::zenradex.CCLeaveRoomRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasType) {
          Type = other.Type;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports its end. A tag of 0 with a field name comes from
      /// name-keyed input and is mapped through the two parallel arrays. Unmatched names and
      /// unknown numeric tags go into an UnknownFieldSet builder, created on first need and seeded
      /// with the existing unknown fields. An end-group tag ends this message early, after saving
      /// those fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCLeaveRoomRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCLeaveRoomRequestFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real tag of 0 is not valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
            case 10: {
              // ReadString's return value becomes the has-flag; if field 1 appears again, the
              // later value overwrites the earlier one.
              result.hasUserId = input.ReadString(ref result.userId_);
              break;
            }
            case 16: {
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public string UserId {
        get { return result.UserId; }
        set { SetUserId(value); }
      }
      public Builder SetUserId(string value) {
        // Null is rejected here, which keeps userId_ non-null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public int Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      /// <summary>
      /// Any int is accepted and marks the field present, even 0: SetType(0) still writes tag 16
      /// and a zero byte, 2 bytes in all, while a negative value costs 1 + 10 bytes as a ten-byte
      /// varint.
      /// </summary>
      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor runs Archery's static initialization, so the descriptor and
    /// accessor table that Descriptor and InternalFieldAccessors return are in place; the
    /// comparison result is discarded.
    /// </summary>
    static CCLeaveRoomRequest() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
