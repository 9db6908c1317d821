/*
 * Holds a protobuf login request with a required user_id string (field 1) and int type (field 2),
 * optional int login_days (field 5) and string ring_count (field 6), together with its Builder.
 * Field numbers 3 and 4 have no case, so records with those tags land in UnknownFields and are
 * written back unchanged. The builder shares a read-only message until its first change and then
 * works on a private copy. BuildPartial hands that copy out and makes the next change copy again.
 * Serialization visits present fields in field-number order and caches the byte count on first
 * use.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCLoginRequest : pb::GeneratedMessage<CCLoginRequest, CCLoginRequest.Builder> {
    private CCLoginRequest() { }
    private static readonly CCLoginRequest defaultInstance = new CCLoginRequest().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the BinarySearch in MergeFrom, which is why user_id sits at index 3 and
    /// WriteTo picks names by these indexes rather than by field order.
    /// </summary>
    private static readonly string[] _cCLoginRequestFieldNames = new string[] { "login_days", "ring_count", "type", "user_id" };
    /// <summary>
    /// Parallel to the names: login_days is (5&lt;&lt;3)|0 = 40, ring_count is (6&lt;&lt;3)|2 = 50
    /// as a length-delimited string, type is 16 and user_id is 10.
    /// </summary>
    private static readonly uint[] _cCLoginRequestFieldTags = new uint[] { 40, 50, 16, 10 };

    public static CCLoginRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCLoginRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCLoginRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCLoginRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCLoginRequest, CCLoginRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCLoginRequest__FieldAccessorTable; }
    }

    private bool hasUserId;
    /// <summary>
    /// Empty rather than null so UserId never returns null; presence is tracked separately by
    /// hasUserId.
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

    private bool hasLoginDays;
    private int loginDays_;
    public bool HasLoginDays {
      get { return hasLoginDays; }
    }
    public int LoginDays {
      get { return loginDays_; }
    }

    private bool hasRingCount;
    /// <summary>
    /// Also starts empty, so RingCount never returns null.
    /// </summary>
    private string ringCount_ = "";
    public bool HasRingCount {
      get { return hasRingCount; }
    }
    public string RingCount {
      get { return ringCount_; }
    }

    /// <summary>
    /// Both user_id and type must be set; login_days and ring_count are optional.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserId) return false;
        if (!hasType) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _cCLoginRequestFieldNames;
      if (hasUserId) {
        output.WriteString(1, field_names[3], UserId);
      }
      if (hasType) {
        output.WriteInt32(2, field_names[2], Type);
      }
      if (hasLoginDays) {
        output.WriteInt32(5, field_names[0], LoginDays);
      }
      if (hasRingCount) {
        output.WriteString(6, field_names[1], RingCount);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
    /// Example: UserId "u1", Type 1 and LoginDays 7 give (1 tag + 1 length + 2) + (1 + 1) + (1 + 1)
    /// = 8 bytes, plus any unknown fields. The total is cached, so it is valid only while the
    /// message stays unchanged.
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
      if (hasLoginDays) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, LoginDays);
      }
      if (hasRingCount) {
        size += pb::CodedOutputStream.ComputeStringSize(6, RingCount);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCLoginRequest ParseFrom(byte[] data) {
      // BuildParsed rejects data missing user_id or type.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCLoginRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCLoginRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCLoginRequest, Builder> {
      private bool resultIsReadOnly;
      private CCLoginRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCLoginRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step: resultIsReadOnly is cleared before MergeFrom(original), since that
      /// call re-enters PrepareBuilder and would otherwise recurse.
      /// </summary>
      private CCLoginRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCLoginRequest original = result;
          result = new CCLoginRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCLoginRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing is fine while result is read-only; otherwise the fields are copied so the two
      /// builders don't share one mutable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCLoginRequest.Descriptor; }
      }

      public override CCLoginRequest DefaultInstanceForType {
        get { return global::zenradex.CCLoginRequest.DefaultInstance; }
      }

      /// <summary>
      /// Skips the required-field check; afterwards the next setter copies, leaving the returned
      /// message unchanged.
      /// </summary>
      public override CCLoginRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCLoginRequest) {
          return MergeFrom((CCLoginRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite values here. The assignments go through the builder
      /// properties, so the null checks in the string setters apply.
      /// </summary>
      public override Builder MergeFrom(CCLoginRequest other) {
        if (other == global::zenradex.CCLoginRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasLoginDays) {
          LoginDays = other.LoginDays;
        }
        if (other.HasRingCount) {
          RingCount = other.RingCount;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// A tag of 0 with a name is mapped through the parallel arrays. Unmatched names and unknown
      /// tags, including fields 3 and 4, collect in an UnknownFieldSet builder. An end-group tag
      /// returns early after saving them.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCLoginRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCLoginRequestFieldTags[field_ordinal];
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
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
            case 40: {
              // Field 5 arrives as tag 40; ReadInt32's return value becomes the has-flag.
              result.hasLoginDays = input.ReadInt32(ref result.loginDays_);
              break;
            }
            case 50: {
              // ring_count is read as a length-delimited string under tag 50.
              result.hasRingCount = input.ReadString(ref result.ringCount_);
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
      /// <summary>
      /// Rejects null before copying the message, so a failed call leaves the builder as it was.
      /// </summary>
      public Builder SetUserId(string value) {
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
      /// type is required, so a complete message needs this call or a parsed field 2; a value of 0
      /// still counts as set.
      /// </summary>
      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }

      public int LoginDays {
        get { return result.LoginDays; }
        set { SetLoginDays(value); }
      }
      /// <summary>
      /// Any int is accepted and marks login_days present.
      /// </summary>
      public Builder SetLoginDays(int value) {
        PrepareBuilder();
        result.hasLoginDays = true;
        result.loginDays_ = value;
        return this;
      }

      public string RingCount {
        get { return result.RingCount; }
        set { SetRingCount(value); }
      }
      /// <summary>
      /// Null is rejected; the empty string is accepted and still marks the field present.
      /// </summary>
      public Builder SetRingCount(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRingCount = true;
        result.ringCount_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor runs Archery's static initialization so Descriptor and
    /// InternalFieldAccessors have their values; the comparison result is discarded.
    /// </summary>
    static CCLoginRequest() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
