/*
 * Protocol buffer message with a required user id string (field 1) and an optional is-accept flag
 * (field 2), plus a Builder that assembles and parses it. The Builder's result starts as the
 * shared default instance and is copied on the first setter or merge. BuildPartial hands the
 * result out and marks it read-only, so any later change copies again. WriteTo and SerializedSize
 * cover only the fields whose presence flag is set. Descriptors and field accessors are read from
 * the Archery type.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCAcceptRequest : pb::GeneratedMessage<CCAcceptRequest, CCAcceptRequest.Builder> {
    private CCAcceptRequest() { }
    /// <summary>
    /// Shared empty message: new builders start from it and copy it on their first change, and
    /// MergeFrom returns at once when handed it.
    /// </summary>
    private static readonly CCAcceptRequest defaultInstance = new CCAcceptRequest().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order, not field order, because MergeFrom looks names up with
    /// Array.BinarySearch; index 0 is "is_accept" and index 1 is "user_id".
    /// </summary>
    private static readonly string[] _cCAcceptRequestFieldNames = new string[] { "is_accept", "user_id" };
    /// <summary>
    /// Parallel to the names array. Each tag is the field number times eight plus the wire type, so
    /// 16 is field 2 as a varint and 10 is field 1 length-delimited.
    /// </summary>
    private static readonly uint[] _cCAcceptRequestFieldTags = new uint[] { 16, 10 };

    public static CCAcceptRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCAcceptRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCAcceptRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCAcceptRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCAcceptRequest, CCAcceptRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCAcceptRequest__FieldAccessorTable; }
    }

    /// <summary>
    /// The presence flag is kept apart from the value, so an explicitly set empty id still counts
    /// as present and is written.
    /// </summary>
    private bool hasUserId;
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    private bool hasIsAccept;
    private bool isAccept_;
    public bool HasIsAccept {
      get { return hasIsAccept; }
    }
    public bool IsAccept {
      get { return isAccept_; }
    }

    /// <summary>
    /// Only user_id is required; a message with just is_accept set reports false here.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserId) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Names are picked by sorted index, so field 1 takes field_names[1] and field 2 takes
      // field_names[0].
      string[] field_names = _cCAcceptRequestFieldNames;
      if (hasUserId) {
        output.WriteString(1, field_names[1], UserId);
      }
      if (hasIsAccept) {
        output.WriteBool(2, field_names[0], IsAccept);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cached byte count, with -1 meaning not yet computed; the cache relies on the fields not
    /// changing once the size has been read.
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
    /// Sums the set fields. UserId "ab" costs one tag byte, one length byte and two characters, 4
    /// in all, and IsAccept true adds 2 more, giving 6 before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasIsAccept) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, IsAccept);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCAcceptRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the same object; read-only status lives in the builder's resultIsReadOnly flag, not
    /// in the message.
    /// </summary>
    private CCAcceptRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCAcceptRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCAcceptRequest, Builder> {
      /// <summary>
      /// True while result is shared with the default instance, a prototype or an already built
      /// message, so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private CCAcceptRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCAcceptRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom, so MergeFrom's own PrepareBuilder
      /// call sees a writable result and does not start copying again in a loop.
      /// </summary>
      private CCAcceptRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCAcceptRequest original = result;
          result = new CCAcceptRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCAcceptRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by the clone; a writable one is merged into a new
        // builder so the two builders do not alias it.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCAcceptRequest.Descriptor; }
      }

      public override CCAcceptRequest DefaultInstanceForType {
        get { return global::zenradex.CCAcceptRequest.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only as it is returned, so a later setter on this builder copies it
      /// instead of changing the message already handed out.
      /// </summary>
      public override CCAcceptRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCAcceptRequest) {
          return MergeFrom((CCAcceptRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCAcceptRequest other) {
        // Only fields set in other overwrite this builder's values; fields unset in other leave
        // existing values as they are.
        if (other == global::zenradex.CCAcceptRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasIsAccept) {
          IsAccept = other.IsAccept;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. A field seen twice keeps its last value, and unrecognised
      /// tags go into an unknown-field set that is built lazily from the existing one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input reports tag 0 with a field name. A known name is mapped to its
          // numeric tag; an unknown one is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCAcceptRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCAcceptRequestFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. Pending unknown
              // fields are saved before returning.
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
              result.hasUserId = input.ReadString(ref result.userId_);
              break;
            }
            case 16: {
              result.hasIsAccept = input.ReadBool(ref result.isAccept_);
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
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public bool IsAccept {
        get { return result.IsAccept; }
        set { SetIsAccept(value); }
      }
      public Builder SetIsAccept(bool value) {
        PrepareBuilder();
        result.hasIsAccept = true;
        result.isAccept_ = value;
        return this;
      }
    }
    static CCAcceptRequest() {
      // Touching Archery.Descriptor runs the Archery type's static initialisation before members
      // of this message are used.
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
