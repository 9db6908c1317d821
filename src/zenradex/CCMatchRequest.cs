/*
 * Defines a three-field protocol-buffer message and its builder: a required string user id plus
 * two optional int32 values, contest type and bow index, at field numbers 1, 4 and 5. Presence
 * flags beside each value decide what IsInitialized checks, what WriteTo and CalcSerializedSize
 * emit, and what a merge copies. The builder's parse loop maps wire tags, or names looked up in a
 * sorted name table, onto the fields and keeps unmatched input as unknown fields. Builders share
 * their starting message until the first change, and BuildPartial freezes the result again.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCMatchRequest : pb::GeneratedMessage<CCMatchRequest, CCMatchRequest.Builder> {
    private CCMatchRequest() { }
    private static readonly CCMatchRequest defaultInstance = new CCMatchRequest().MakeReadOnly();
    /// <summary>
    /// Names are sorted for the ordinal binary search, and each tag sits at the index of its name.
    /// Tags are field number times 8 plus wire type: bow_index 5*8+0 = 40, contest_type 4*8+0 = 32,
    /// user_id 1*8+2 = 10.
    /// </summary>
    private static readonly string[] _cCMatchRequestFieldNames = new string[] { "bow_index", "contest_type", "user_id" };
    private static readonly uint[] _cCMatchRequestFieldTags = new uint[] { 40, 32, 10 };

    public static CCMatchRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCMatchRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCMatchRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCMatchRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCMatchRequest, CCMatchRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCMatchRequest__FieldAccessorTable; }
    }

    private bool hasUserId;
    /// <summary>
    /// Empty by default, so UserId is never null when unset.
    /// </summary>
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    private bool hasContestType;
    private int contestType_;
    public bool HasContestType {
      get { return hasContestType; }
    }
    public int ContestType {
      get { return contestType_; }
    }

    private bool hasBowIndex;
    /// <summary>
    /// Zero by default. HasBowIndex, not the value, tells an explicit 0 apart from an unset field.
    /// </summary>
    private int bowIndex_;
    public bool HasBowIndex {
      get { return hasBowIndex; }
    }
    public int BowIndex {
      get { return bowIndex_; }
    }

    public override bool IsInitialized {
      get {
        // user_id is the only required field. contest_type and bow_index may be missing.
        if (!hasUserId) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing.
      int size = SerializedSize;
      string[] field_names = _cCMatchRequestFieldNames;
      // Written in field-number order 1, 4, 5. The names come from the alphabetical table, so
      // user_id is index 2, contest_type index 1 and bow_index index 0.
      if (hasUserId) {
        output.WriteString(1, field_names[2], UserId);
      }
      if (hasContestType) {
        output.WriteInt32(4, field_names[1], ContestType);
      }
      if (hasBowIndex) {
        output.WriteInt32(5, field_names[0], BowIndex);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not computed. The cache is kept from then on and never cleared.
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
    /// Sums tag plus value for each set field. Example: user id "ab" gives 1 + 1 + 2 = 4, contest
    /// type 300 needs a 2-byte varint so 1 + 2 = 3, and bow index 2 gives 1 + 1 = 2, for a total of
    /// 9 before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasContestType) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ContestType);
      }
      if (hasBowIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, BowIndex);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Starts from a fresh builder, so absent fields stay at their defaults with their flags false.
    /// </summary>
    public static CCMatchRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCMatchRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCMatchRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCMatchRequest, Builder> {
      /// <summary>
      /// True while result may be shared with other holders, so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private CCMatchRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCMatchRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy on write. The flag is cleared before MergeFrom so that MergeFrom's own call to
      /// PrepareBuilder does not repeat the copy without end.
      /// </summary>
      private CCMatchRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCMatchRequest original = result;
          result = new CCMatchRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCMatchRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A mutable result is copied into the new builder rather than shared, so the two builders
      /// stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCMatchRequest.Descriptor; }
      }

      public override CCMatchRequest DefaultInstanceForType {
        get { return global::zenradex.CCMatchRequest.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result for this builder and returns it. Later setters copy it before changing
      /// anything.
      /// </summary>
      public override CCMatchRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCMatchRequest) {
          return MergeFrom((CCMatchRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCMatchRequest other) {
        // The default instance has nothing to merge and is skipped by reference.
        if (other == global::zenradex.CCMatchRequest.DefaultInstance) return this;
        PrepareBuilder();
        // Each field set on other overwrites the value here. Fields unset on other are left alone,
        // so merging an empty request changes nothing.
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasContestType) {
          ContestType = other.ContestType;
        }
        if (other.HasBowIndex) {
          BowIndex = other.BowIndex;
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
          // A tag of 0 with a name comes from a stream that names its fields. A known name is
          // turned into its numeric tag for the switch, and an unknown name is stored as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCMatchRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCMatchRequestFieldTags[field_ordinal];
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
              // An end-group tag marks the end of this message inside a group. The unknown fields
              // gathered so far are stored before returning.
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
            // The bool returned by each read becomes the presence flag. A field seen twice keeps
            // its last value.
            case 10: {
              result.hasUserId = input.ReadString(ref result.userId_);
              break;
            }
            // Contest type travels as field 4 (tag 32), not as field 2 as in the quit request.
            case 32: {
              result.hasContestType = input.ReadInt32(ref result.contestType_);
              break;
            }
            case 40: {
              result.hasBowIndex = input.ReadInt32(ref result.bowIndex_);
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
        // Null is rejected before any copy is made, so the builder stays as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public int ContestType {
        get { return result.ContestType; }
        set { SetContestType(value); }
      }
      /// <summary>
      /// Stores any int32 and marks the field present, even for 0.
      /// </summary>
      public Builder SetContestType(int value) {
        PrepareBuilder();
        result.hasContestType = true;
        result.contestType_ = value;
        return this;
      }

      public int BowIndex {
        get { return result.BowIndex; }
        set { SetBowIndex(value); }
      }
      /// <summary>
      /// No bounds check is made against any bow list. The value is only stored and flagged.
      /// </summary>
      public Builder SetBowIndex(int value) {
        PrepareBuilder();
        result.hasBowIndex = true;
        result.bowIndex_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor makes that type initialize before this type's descriptor is used.
    /// The comparison result is ignored.
    /// </summary>
    static CCMatchRequest() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
