/*
 * Defines a two-field protocol-buffer message and its builder: a required string user id and an
 * optional int32 contest type. Each field keeps a presence flag beside its value. IsInitialized,
 * WriteTo, CalcSerializedSize and the merges all act on those flags, so an explicit zero or empty
 * value still counts as set. The parser maps wire tags, or names found in a sorted name table,
 * onto the two fields and keeps anything else as unknown fields. A builder shares its starting
 * message until the first change and copies it at that point.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCMatchQuitRequest : pb::GeneratedMessage<CCMatchQuitRequest, CCMatchQuitRequest.Builder> {
    private CCMatchQuitRequest() { }
    private static readonly CCMatchQuitRequest defaultInstance = new CCMatchQuitRequest().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal order for the binary search, and each tag sits at the same index as its
    /// name. A tag is field number times 8 plus wire type, so user_id gives 1*8+2 = 10
    /// (length-delimited) and contest_type gives 2*8+0 = 16 (varint).
    /// </summary>
    private static readonly string[] _cCMatchQuitRequestFieldNames = new string[] { "contest_type", "user_id" };
    private static readonly uint[] _cCMatchQuitRequestFieldTags = new uint[] { 16, 10 };

    public static CCMatchQuitRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCMatchQuitRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCMatchQuitRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCMatchQuitRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCMatchQuitRequest, CCMatchQuitRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCMatchQuitRequest__FieldAccessorTable; }
    }

    private bool hasUserId;
    /// <summary>
    /// Starts as the empty string, so UserId never returns null even when the field is unset.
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

    public override bool IsInitialized {
      get {
        // Only user_id is required. A message without contest_type still counts as initialized.
        if (!hasUserId) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing.
      int size = SerializedSize;
      string[] field_names = _cCMatchQuitRequestFieldNames;
      // Fields are written in field-number order. The name table is alphabetical, so user_id is at
      // index 1 and contest_type at index 0.
      if (hasUserId) {
        output.WriteString(1, field_names[1], UserId);
      }
      if (hasContestType) {
        output.WriteInt32(2, field_names[0], ContestType);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The cache is never reset, so it is valid only while the fields
    /// stay as they were.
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
    /// Adds tag plus payload for each set field. Example: user id "abc" costs 1 tag byte + 1 length
    /// byte + 3 bytes = 5, and contest type 3 costs 1 + 1 = 2, for 7 plus any unknown fields. A
    /// negative contest type takes 10 value bytes, so -1 alone costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasContestType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ContestType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each call starts from an empty builder. Fields absent from data keep their defaults: empty
    /// user id, contest type 0, both presence flags false.
    /// </summary>
    public static CCMatchQuitRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCMatchQuitRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCMatchQuitRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCMatchQuitRequest, Builder> {
      /// <summary>
      /// Set while result is shared and must be copied before the builder changes it.
      /// </summary>
      private bool resultIsReadOnly;
      private CCMatchQuitRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCMatchQuitRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// On the first change, swaps the shared result for a new message and merges the old values
      /// into it. The flag is cleared before MergeFrom, which calls back into PrepareBuilder, so
      /// that the call does not loop.
      /// </summary>
      private CCMatchQuitRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCMatchQuitRequest original = result;
          result = new CCMatchQuitRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCMatchQuitRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result but copies a mutable one, so two builders never write to the
      /// same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCMatchQuitRequest.Descriptor; }
      }

      public override CCMatchQuitRequest DefaultInstanceForType {
        get { return global::zenradex.CCMatchQuitRequest.DefaultInstance; }
      }

      /// <summary>
      /// After this, the returned message is frozen for this builder: any later setter copies it
      /// first.
      /// </summary>
      public override CCMatchQuitRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCMatchQuitRequest) {
          return MergeFrom((CCMatchQuitRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCMatchQuitRequest other) {
        // The empty default instance is skipped by reference, with no copy.
        if (other == global::zenradex.CCMatchQuitRequest.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set on other overwrite this builder's values. Fields unset on other leave
        // the current values in place.
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasContestType) {
          ContestType = other.ContestType;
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
          // A tag of 0 with a name is a field given by name. A name found in the table is turned
          // into its tag and handled by the switch below; any other name is parsed as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCMatchQuitRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCMatchQuitRequestFieldTags[field_ordinal];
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
              // An end-group tag ends this message when it is nested as a group, so parsing
              // returns early and keeps the unknown fields read so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder starts from the existing unknown fields, so earlier ones
              // are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString fills the field through ref, and its bool result becomes the presence
              // flag. If the tag appears again, the later value overwrites the earlier one.
              result.hasUserId = input.ReadString(ref result.userId_);
              break;
            }
            case 16: {
              result.hasContestType = input.ReadInt32(ref result.contestType_);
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
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
        // untouched.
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
      /// No range check: any int32, negative values included, is stored and marks the field
      /// present.
      /// </summary>
      public Builder SetContestType(int value) {
        PrepareBuilder();
        result.hasContestType = true;
        result.contestType_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor makes that type initialize first. The result of the comparison is
    /// not used.
    /// </summary>
    static CCMatchQuitRequest() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
