/*
 * Defines a protocol-buffer message that carries a CCStatus, a user id string and an int rank,
 * together with the Builder that sets its fields. The Builder keeps one message in result and
 * copies it before the first change after construction, Clear or BuildPartial, so a message that
 * was handed out keeps its values. Parsing goes from ParseFrom into
 * Builder.MergeFrom(ICodedInputStream), which fills result tag by tag and keeps unrecognised tags
 * in UnknownFields. WriteTo and CalcSerializedSize visit the same three fields in field-number
 * order, and each field is skipped unless its has flag is set.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCPVPRankByIdResponse : pb::GeneratedMessage<CCPVPRankByIdResponse, CCPVPRankByIdResponse.Builder> {
    private CCPVPRankByIdResponse() { }
    /// <summary>
    /// Shared empty message returned by DefaultInstance. Builder() and Clear() point result at it
    /// and mark it read-only, so setters copy it first and never write into it.
    /// </summary>
    private static readonly CCPVPRankByIdResponse defaultInstance = new CCPVPRankByIdResponse().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, so that MergeFrom can binary-search them. The name at
    /// index i pairs with the tag at index i of _cCPVPRankByIdResponseFieldTags.
    /// </summary>
    private static readonly string[] _cCPVPRankByIdResponseFieldNames = new string[] { "rank", "status", "user_id" };
    /// <summary>
    /// Each wire tag is the field number shifted left by 3, plus the wire type. 24 is field 3 as a
    /// varint (rank), 10 is field 1 length-delimited (status) and 18 is field 2 length-delimited
    /// (user_id).
    /// </summary>
    private static readonly uint[] _cCPVPRankByIdResponseFieldTags = new uint[] { 24, 10, 18 };

    public static CCPVPRankByIdResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCPVPRankByIdResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCPVPRankByIdResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCPVPRankByIdResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCPVPRankByIdResponse, CCPVPRankByIdResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCPVPRankByIdResponse__FieldAccessorTable; }
    }

    /// <summary>
    /// The has flag, not the value, decides whether status is written, sized and merged. status_
    /// stays null only while the flag is false, because both setters reject null.
    /// </summary>
    private bool hasStatus;
    private global::zenradex.CCStatus status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::zenradex.CCStatus Status {
      // Falls back to the shared CCStatus default when no status was ever assigned, so callers
      // never get null.
      get { return status_ ?? global::zenradex.CCStatus.DefaultInstance; }
    }

    private bool hasUserId;
    /// <summary>
    /// Starts as an empty string, so UserId is never null even while hasUserId is false.
    /// </summary>
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    private bool hasRank;
    private int rank_;
    public bool HasRank {
      get { return hasRank; }
    }
    public int Rank {
      get { return rank_; }
    }

    /// <summary>
    /// status is required, and it must itself be initialized. user_id and rank are optional and are
    /// not checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStatus) return false;
        if (!Status.IsInitialized) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize computes the size and caches it in memoizedSerializedSize before
      // any bytes are written.
      int size = SerializedSize;
      string[] field_names = _cCPVPRankByIdResponseFieldNames;
      if (hasStatus) {
        // field_names is indexed by sorted position, not by field number: status is index 1,
        // user_id is index 2 and rank is index 0.
        output.WriteMessage(1, field_names[1], Status);
      }
      if (hasUserId) {
        output.WriteString(2, field_names[2], UserId);
      }
      if (hasRank) {
        output.WriteInt32(3, field_names[0], Rank);
      }
      // Unknown fields kept from parsing are written back after the known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet, because any real size is 0 or more.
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
    /// Adds the tag and payload bytes of each present field and caches the total. For example,
    /// setting only rank = 5 gives 1 tag byte plus 1 varint byte, which is 2. A negative rank takes
    /// 10 varint bytes, because int32 values are sign-extended to 64 bits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Status);
      }
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(2, UserId);
      }
      if (hasRank) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Rank);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Merges data into a new builder that starts from the default instance, then builds the
    /// message from that builder.
    /// </summary>
    public static CCPVPRankByIdResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Whether a message may still change is tracked by the owning
    /// Builder's resultIsReadOnly flag, not by the message itself.
    /// </summary>
    private CCPVPRankByIdResponse MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCPVPRankByIdResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCPVPRankByIdResponse, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype or a message already built)
      /// and so must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private CCPVPRankByIdResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom rather than copying it. The copy is made later in PrepareBuilder, on the
      /// first change.
      /// </summary>
      internal Builder(CCPVPRankByIdResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step that runs before every change. If result is shared, it swaps in a new
      /// empty message and merges the old one into it. resultIsReadOnly is cleared before MergeFrom
      /// runs: MergeFrom calls PrepareBuilder again, and the cleared flag keeps that inner call
      /// from copying a second time.
      /// </summary>
      private CCPVPRankByIdResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCPVPRankByIdResponse original = result;
          result = new CCPVPRankByIdResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so asking for the message being built makes result private to
      /// this builder.
      /// </summary>
      protected override CCPVPRankByIdResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points result back at the shared default instead of clearing fields one by one, so no
      /// message that was already built is touched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again by the clone. A private result is copied field by
      /// field, so the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCPVPRankByIdResponse.Descriptor; }
      }

      public override CCPVPRankByIdResponse DefaultInstanceForType {
        get { return global::zenradex.CCPVPRankByIdResponse.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so a later setter on this builder copies first and
      /// the returned message keeps its values. IsInitialized is not checked here.
      /// </summary>
      public override CCPVPRankByIdResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCPVPRankByIdResponse) {
          return MergeFrom((CCPVPRankByIdResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Any field present in other overwrites user_id and rank here, while status is merged into
      /// any existing status. Passing the default instance returns early, before PrepareBuilder, so
      /// a shared result is not copied.
      /// </summary>
      public override Builder MergeFrom(CCPVPRankByIdResponse other) {
        if (other == global::zenradex.CCPVPRankByIdResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          MergeStatus(other.Status);
        }
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasRank) {
          Rank = other.Rank;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, then dispatches on the
      /// numeric tag. Unknown tags go into an unknown-field builder. That builder is created only
      /// when first needed, seeded from the current UnknownFields, and stored back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that identify fields by name report tag 0 together with the name. A matching
          // name is turned into its numeric tag, so "rank" at index 0 becomes 24, while an
          // unmatched name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCPVPRankByIdResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCPVPRankByIdResponseFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a field name is invalid input and stops parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group, so the
              // collected unknown fields are stored before returning.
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
              // A second status in the same input is merged into the first rather than replacing
              // it, because the sub-builder starts from the current status.
              global::zenradex.CCStatus.Builder subBuilder = global::zenradex.CCStatus.CreateBuilder();
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Status = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // ReadString writes the value into the field by ref and returns whether a value was
              // read, and that result becomes the has flag.
              result.hasUserId = input.ReadString(ref result.userId_);
              break;
            }
            case 24: {
              result.hasRank = input.ReadInt32(ref result.rank_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public global::zenradex.CCStatus Status {
        get { return result.Status; }
        set { SetStatus(value); }
      }
      public Builder SetStatus(global::zenradex.CCStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      /// <summary>
      /// When a non-default status is already present, this builds a combined copy from the current
      /// status and value. Otherwise value is stored as is. Either way, hasStatus ends up true.
      /// </summary>
      public Builder MergeStatus(global::zenradex.CCStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStatus &&
            result.status_ != global::zenradex.CCStatus.DefaultInstance) {
            result.status_ = global::zenradex.CCStatus.CreateBuilder(result.status_).MergeFrom(value).BuildPartial();
        } else {
          result.status_ = value;
        }
        result.hasStatus = true;
        return this;
      }

      public string UserId {
        get { return result.UserId; }
        set { SetUserId(value); }
      }
      public Builder SetUserId(string value) {
        // Null is rejected, so userId_ never becomes null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public int Rank {
        get { return result.Rank; }
        set { SetRank(value); }
      }
      public Builder SetRank(int value) {
        PrepareBuilder();
        result.hasRank = true;
        result.rank_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor runs that class's static setup, so the descriptor and accessor
    /// table used by Descriptor and InternalFieldAccessors exist before this message is used. The
    /// comparison's result is discarded.
    /// </summary>
    static CCPVPRankByIdResponse() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
