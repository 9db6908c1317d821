/*
 * Defines an immutable request message with two string fields, a user id and a query id, each
 * paired with a flag that records whether it was set, and a builder that fills them. Builders
 * start from a shared read-only default instance and copy it into a writable one on the first
 * change, so messages already built are not altered. Parsing maps the tags of both fields to their
 * values and keeps other tags as unknown fields. Writing emits the set fields in field-number
 * order, followed by the unknown fields. A message counts as initialized only when both fields
 * have been set.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCPVPRankByIdRequest : pb::GeneratedMessage<CCPVPRankByIdRequest, CCPVPRankByIdRequest.Builder> {
    private CCPVPRankByIdRequest() { }
    private static readonly CCPVPRankByIdRequest defaultInstance = new CCPVPRankByIdRequest().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order for the binary search in MergeFrom, and the tag array
    /// runs parallel to it: query_id maps to 18 and user_id to 10.
    /// </summary>
    private static readonly string[] _cCPVPRankByIdRequestFieldNames = new string[] { "query_id", "user_id" };
    /// <summary>
    /// Each tag is the field number times 8 plus wire type 2 for length-delimited data: user_id is
    /// field 1, giving 10, and query_id is field 2, giving 18.
    /// </summary>
    private static readonly uint[] _cCPVPRankByIdRequestFieldTags = new uint[] { 18, 10 };

    public static CCPVPRankByIdRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCPVPRankByIdRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCPVPRankByIdRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCPVPRankByIdRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCPVPRankByIdRequest, CCPVPRankByIdRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCPVPRankByIdRequest__FieldAccessorTable; }
    }

    private bool hasUserId;
    /// <summary>
    /// Starts empty; the Has flag, not the text, tells an unset field from one set to an empty
    /// string.
    /// </summary>
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    private bool hasQueryId;
    private string queryId_ = "";
    public bool HasQueryId {
      get { return hasQueryId; }
    }
    public string QueryId {
      get { return queryId_; }
    }

    public override bool IsInitialized {
      get {
        // Both fields are required; a message missing either reports false here and through the
        // builder's IsInitialized.
        if (!hasUserId) return false;
        if (!hasQueryId) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCPVPRankByIdRequestFieldNames;
      if (hasUserId) {
        // Field 1 is written under field_names[1], since the names array is sorted and user_id
        // comes second.
        output.WriteString(1, field_names[1], UserId);
      }
      if (hasQueryId) {
        output.WriteString(2, field_names[0], QueryId);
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

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        // Counts the tag, the length prefix and the UTF-8 bytes of the text.
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasQueryId) {
        size += pb::CodedOutputStream.ComputeStringSize(2, QueryId);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCPVPRankByIdRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCPVPRankByIdRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCPVPRankByIdRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCPVPRankByIdRequest, Builder> {
      private bool resultIsReadOnly;
      /// <summary>
      /// Either a read-only shared message (the default, a message passed in, or one already built)
      /// or a private instance after PrepareBuilder; resultIsReadOnly tells which.
      /// </summary>
      private CCPVPRankByIdRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCPVPRankByIdRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private CCPVPRankByIdRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCPVPRankByIdRequest original = result;
          result = new CCPVPRankByIdRequest();
          resultIsReadOnly = false;
          // Copies both set fields and any unknown fields from the old result into the new
          // instance.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCPVPRankByIdRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          // A writable result may still change, so the clone gets its own copy through MergeFrom.
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCPVPRankByIdRequest.Descriptor; }
      }

      public override CCPVPRankByIdRequest DefaultInstanceForType {
        get { return global::zenradex.CCPVPRankByIdRequest.DefaultInstance; }
      }

      public override CCPVPRankByIdRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // After this the builder treats result as shared, so a later SetUserId copies it instead
        // of changing the returned message.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCPVPRankByIdRequest) {
          return MergeFrom((CCPVPRankByIdRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCPVPRankByIdRequest other) {
        if (other == global::zenradex.CCPVPRankByIdRequest.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite this builder's values; unset ones leave existing
        // values in place.
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasQueryId) {
          QueryId = other.QueryId;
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
          // Tag 0 with a name comes from input that identifies fields by name; for example user_id
          // is found at index 1 and becomes tag 10, while an unknown name is stored as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCPVPRankByIdRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCPVPRankByIdRequestFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field tag, so parsing stops with an error.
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
              // Any other tag, including a known field number with a different wire type (field 1
              // as a varint is tag 8), is kept in the unknown-field set.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString returns whether a value was read, and that result becomes the Has flag;
              // the text goes straight into the message because PrepareBuilder already made it
              // private.
              result.hasUserId = input.ReadString(ref result.userId_);
              break;
            }
            case 18: {
              result.hasQueryId = input.ReadString(ref result.queryId_);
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
        // Null is refused with an exception before PrepareBuilder, so a rejected call leaves the
        // builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public string QueryId {
        get { return result.QueryId; }
        set { SetQueryId(value); }
      }
      public Builder SetQueryId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasQueryId = true;
        result.queryId_ = value;
        return this;
      }
    }
    /// <summary>
    /// Touching Archery.Descriptor forces that type's static setup before Descriptor or
    /// InternalFieldAccessors are read.
    /// </summary>
    static CCPVPRankByIdRequest() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
