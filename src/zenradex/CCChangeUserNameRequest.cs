/*
 * Protocol buffer message with a required user id (field 1) and an optional user name (field 2),
 * both strings, plus a Builder. The Builder starts from the shared default instance and copies it
 * on the first setter or merge. BuildPartial returns the result and marks it read-only. Parsing
 * goes through the Builder's MergeFrom, which maps tags, or field names from name-keyed input,
 * onto the two fields and keeps anything else as unknown fields. WriteTo emits only fields whose
 * presence flag is set, followed by the unknown fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCChangeUserNameRequest : pb::GeneratedMessage<CCChangeUserNameRequest, CCChangeUserNameRequest.Builder> {
    private CCChangeUserNameRequest() { }
    /// <summary>
    /// Shared empty instance; builders begin with it and copy it before their first write, and
    /// merging it is a no-op.
    /// </summary>
    private static readonly CCChangeUserNameRequest defaultInstance = new CCChangeUserNameRequest().MakeReadOnly();
    /// <summary>
    /// Ordinal-sorted for BinarySearch. Here that matches field order, since "user_id" sorts before
    /// "user_name" ('i' before 'n'), so index 0 is field 1.
    /// </summary>
    private static readonly string[] _cCChangeUserNameRequestFieldNames = new string[] { "user_id", "user_name" };
    /// <summary>
    /// Both fields use wire type 2 (length-delimited): 1*8+2 gives 10 and 2*8+2 gives 18.
    /// </summary>
    private static readonly uint[] _cCChangeUserNameRequestFieldTags = new uint[] { 10, 18 };

    public static CCChangeUserNameRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCChangeUserNameRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCChangeUserNameRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCChangeUserNameRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCChangeUserNameRequest, CCChangeUserNameRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCChangeUserNameRequest__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence is tracked apart from the value, so an empty id that was set on purpose is still
    /// written.
    /// </summary>
    private bool hasUserId;
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    /// <summary>
    /// Optional field; its flag stays false unless a setter, merge or parse supplies it.
    /// </summary>
    private bool hasUserName;
    private string userName_ = "";
    public bool HasUserName {
      get { return hasUserName; }
    }
    public string UserName {
      get { return userName_; }
    }

    /// <summary>
    /// Only the user id is required; a message holding just a name reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserId) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Unlike in the messages with unsorted names, field_names[0] and [1] line up with fields 1
      // and 2 here.
      string[] field_names = _cCChangeUserNameRequestFieldNames;
      if (hasUserId) {
        output.WriteString(1, field_names[0], UserId);
      }
      if (hasUserName) {
        output.WriteString(2, field_names[1], UserName);
      }
      // Unknown fields picked up while parsing are written after the known ones, so they survive a
      // round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A cached size of -1 means not yet computed. Once a size is cached it is reused, which
    /// assumes the fields have stopped changing.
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
    /// Example: UserId "u1" and UserName "bob" cost 1+1+2 = 4 and 1+1+3 = 5 bytes, 9 before unknown
    /// fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasUserName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, UserName);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Decodes through a fresh builder and returns the message BuildParsed produces.
    /// </summary>
    public static CCChangeUserNameRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCChangeUserNameRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCChangeUserNameRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCChangeUserNameRequest, Builder> {
      /// <summary>
      /// True while result may be shared, by the default instance, a prototype passed in, or a
      /// message already built.
      /// </summary>
      private bool resultIsReadOnly;
      private CCChangeUserNameRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCChangeUserNameRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The flag is cleared before MergeFrom(original), so MergeFrom's inner PrepareBuilder call
      /// returns at once instead of copying again.
      /// </summary>
      private CCChangeUserNameRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCChangeUserNameRequest original = result;
          result = new CCChangeUserNameRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCChangeUserNameRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // Sharing is fine while the result is read-only; otherwise the clone gets its own copy
        // through MergeFrom.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCChangeUserNameRequest.Descriptor; }
      }

      public override CCChangeUserNameRequest DefaultInstanceForType {
        get { return global::zenradex.CCChangeUserNameRequest.DefaultInstance; }
      }

      /// <summary>
      /// Once the result is returned it is flagged read-only, so a later change on this builder
      /// copies it and the built message stays as it was.
      /// </summary>
      public override CCChangeUserNameRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCChangeUserNameRequest) {
          return MergeFrom((CCChangeUserNameRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCChangeUserNameRequest other) {
        // Fields unset in other keep their current values here; set ones replace them.
        if (other == global::zenradex.CCChangeUserNameRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasUserName) {
          UserName = other.UserName;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Decodes tags until the input ends; a field repeated in the input keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input yields tag 0 with a name; a known name is turned into its tag, an
          // unknown one is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCChangeUserNameRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCChangeUserNameRequestFieldTags[field_ordinal];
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
              // An end-group tag ends this message early inside an enclosing group, after saving
              // any unknown fields collected.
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
            case 18: {
              result.hasUserName = input.ReadString(ref result.userName_);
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
        // The null check runs before PrepareBuilder, so a null value throws without copying or
        // changing anything.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public string UserName {
        get { return result.UserName; }
        set { SetUserName(value); }
      }
      public Builder SetUserName(string value) {
        // Same order as SetUserId: reject null, make result writable, then set the flag and the
        // value.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserName = true;
        result.userName_ = value;
        return this;
      }
    }
    static CCChangeUserNameRequest() {
      // Referencing Archery.Descriptor forces the Archery type's static initialiser to run before
      // this message's descriptor members are used.
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
