/*
 * Defines a protocol buffers message with a required string in field 1 and an optional int32 in
 * field 2, plus its builder. The builder keeps one `result` message and copies it through
 * PrepareBuilder before the first change whenever it is shared. BuildPartial returns it and marks
 * it shared again. Parsing fills `result` field by field from a coded stream and keeps
 * unrecognized fields in UnknownFields. WriteTo emits field 1, then field 2, then those unknown
 * fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCUpdatePlayerRequest : pb::GeneratedMessage<CCUpdatePlayerRequest, CCUpdatePlayerRequest.Builder> {
    private CCUpdatePlayerRequest() { }
    private static readonly CCUpdatePlayerRequest defaultInstance = new CCUpdatePlayerRequest().MakeReadOnly();
    /// <summary>
    /// Sorted by name for the binary search in MergeFrom, so "index" comes before "user_id" even
    /// though it is field 2. The tag array follows the same order.
    /// </summary>
    private static readonly string[] _cCUpdatePlayerRequestFieldNames = new string[] { "index", "user_id" };
    /// <summary>
    /// 16 is field 2 with wire type 0 (varint); 10 is field 1 with wire type 2 (length-delimited).
    /// </summary>
    private static readonly uint[] _cCUpdatePlayerRequestFieldTags = new uint[] { 16, 10 };

    public static CCUpdatePlayerRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCUpdatePlayerRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCUpdatePlayerRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCUpdatePlayerRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCUpdatePlayerRequest, CCUpdatePlayerRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCUpdatePlayerRequest__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence flags are separate from values, so an index of 0 that was set is still written,
    /// while an unset one is skipped.
    /// </summary>
    private bool hasUserId;
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    private bool hasIndex;
    private int index_;
    public bool HasIndex {
      get { return hasIndex; }
    }
    public int Index {
      get { return index_; }
    }

    /// <summary>
    /// Only the user id is required; a request without an index is still initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserId) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCUpdatePlayerRequestFieldNames;
      if (hasUserId) {
        // Index 1 of the sorted name array is "user_id", paired here with field number 1; index 0,
        // "index", goes with field 2 below.
        output.WriteString(1, field_names[1], UserId);
      }
      if (hasIndex) {
        output.WriteInt32(2, field_names[0], Index);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Worked example: UserId "abc" and Index 7 give 1 tag + 1 length + 3 UTF-8 bytes = 5 for the
    /// string and 1 + 1 = 2 for the int, 7 in total. The sum is cached in memoizedSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Index);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCUpdatePlayerRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCUpdatePlayerRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCUpdatePlayerRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCUpdatePlayerRequest, Builder> {
      private bool resultIsReadOnly;
      private CCUpdatePlayerRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCUpdatePlayerRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write: a shared result is replaced by a fresh message filled from it. Clearing the
      /// flag before MergeFrom keeps that MergeFrom from copying again.
      /// </summary>
      private CCUpdatePlayerRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCUpdatePlayerRequest original = result;
          result = new CCUpdatePlayerRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCUpdatePlayerRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default without allocating; previously built messages keep their
      /// values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result stays shared between the two builders. A writable one is copied, so the
      /// clone and this builder never edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCUpdatePlayerRequest.Descriptor; }
      }

      public override CCUpdatePlayerRequest DefaultInstanceForType {
        get { return global::zenradex.CCUpdatePlayerRequest.DefaultInstance; }
      }

      /// <summary>
      /// Returns `result` without checking that the user id is set. Afterwards the builder treats
      /// it as shared and copies it before the next write.
      /// </summary>
      public override CCUpdatePlayerRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCUpdatePlayerRequest) {
          return MergeFrom((CCUpdatePlayerRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present fields of `other` overwrite and absent ones leave this builder's values. Merging a
      /// message holding only Index 3 into one holding only a user id yields both fields.
      /// </summary>
      public override Builder MergeFrom(CCUpdatePlayerRequest other) {
        if (other == global::zenradex.CCUpdatePlayerRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasIndex) {
          Index = other.Index;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // Names missing from the sorted array give a negative result and are kept as unknown
            // fields.
            int field_ordinal = global::System.Array.BinarySearch(_cCUpdatePlayerRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCUpdatePlayerRequestFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // Skips the switch, where the still-zero tag would throw.
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is invalid wire data.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; pending unknown
              // fields are stored first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is stored as an unknown field rather than dropped, so it is written
              // back out by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // If user_id appears more than once, each read overwrites userId_, so the last
              // occurrence wins; the same holds for index below.
              result.hasUserId = input.ReadString(ref result.userId_);
              break;
            }
            case 16: {
              result.hasIndex = input.ReadInt32(ref result.index_);
              break;
            }
          }
        }

        // Unknown fields gathered during the loop replace the builder's set once, here at the end.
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
        // The null check runs before PrepareBuilder, so a rejected call leaves the builder
        // untouched and makes no copy.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public int Index {
        get { return result.Index; }
        set { SetIndex(value); }
      }
      /// <summary>
      /// Any int32 is accepted as the index, negatives included.
      /// </summary>
      public Builder SetIndex(int value) {
        PrepareBuilder();
        result.hasIndex = true;
        result.index_ = value;
        return this;
      }
    }
    /// <summary>
    /// Touches Archery.Descriptor so that type's static initialization has run before the
    /// descriptor fields are read here.
    /// </summary>
    static CCUpdatePlayerRequest() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
