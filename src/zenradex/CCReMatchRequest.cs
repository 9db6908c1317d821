/*
 * Defines an immutable message holding two strings, a user id and an opponent id, along with a
 * Builder that fills it and encodes it with the Protocol Buffers runtime. Callers set fields
 * through SetUserId and SetOppoId, by merging another message, or by parsing a coded input stream,
 * and then build. The builder shares a read-only instance until its first change, when
 * PrepareBuilder copies it into a private one. Serialization writes each set field by number and
 * caches the computed size on the instance. Both fields are required, so IsInitialized stays false
 * until both are set.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCReMatchRequest : pb::GeneratedMessage<CCReMatchRequest, CCReMatchRequest.Builder> {
    private CCReMatchRequest() { }
    private static readonly CCReMatchRequest defaultInstance = new CCReMatchRequest().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order so the parser can binary-search them. The tag array
    /// is parallel, so "oppo_id" at index 0 maps to tag 18 and "user_id" at index 1 maps to tag 10.
    /// </summary>
    private static readonly string[] _cCReMatchRequestFieldNames = new string[] { "oppo_id", "user_id" };
    /// <summary>
    /// Each tag is the field number times 8 plus wire type 2 for length-delimited data: field 1
    /// gives 1*8+2 = 10 and field 2 gives 2*8+2 = 18.
    /// </summary>
    private static readonly uint[] _cCReMatchRequestFieldTags = new uint[] { 18, 10 };

    public static CCReMatchRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCReMatchRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCReMatchRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCReMatchRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCReMatchRequest, CCReMatchRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCReMatchRequest__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence is recorded by the has flag, not by the string. An unset field still reads as the
    /// empty string, so only HasUserId tells unset apart from an explicit empty value.
    /// </summary>
    private bool hasUserId;
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    private bool hasOppoId;
    private string oppoId_ = "";
    public bool HasOppoId {
      get { return hasOppoId; }
    }
    public string OppoId {
      get { return oppoId_; }
    }

    /// <summary>
    /// Both fields are required, so a message with only one of them set reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserId) return false;
        if (!hasOppoId) return false;
        return true;
      }
    }

    /// <summary>
    /// Field numbers follow declaration order while names come from the sorted array, which is why
    /// user_id (field 1) uses index 1 and oppo_id (field 2) uses index 0. Unknown fields kept from
    /// parsing are written after the known ones.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCReMatchRequestFieldNames;
      if (hasUserId) {
        output.WriteString(1, field_names[1], UserId);
      }
      if (hasOppoId) {
        output.WriteString(2, field_names[0], OppoId);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; once CalcSerializedSize stores a value it is
    /// returned on every later call.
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
    /// Worked example: UserId "abc" costs 1 tag byte + 1 length byte + 3 bytes = 5, and OppoId "xy"
    /// costs 1 + 1 + 2 = 4, so the size is 9 plus the size of any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasOppoId) {
        size += pb::CodedOutputStream.ComputeStringSize(2, OppoId);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Fills a fresh builder from the whole byte array and hands it to BuildParsed to produce the
    /// message.
    /// </summary>
    public static CCReMatchRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCReMatchRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCReMatchRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCReMatchRequest, Builder> {
      /// <summary>
      /// True while result may be shared with others (DefaultInstance, a prototype or an already
      /// built message), so result must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private CCReMatchRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCReMatchRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write guard that every mutator calls first. It swaps in a new private instance and
      /// merges the shared one into it, so DefaultInstance and messages already built are never
      /// altered.
      /// </summary>
      private CCReMatchRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCReMatchRequest original = result;
          result = new CCReMatchRequest();
          // The flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
          // again and would otherwise recurse. When the original is DefaultInstance, the merge
          // returns at once and leaves every field unset.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCReMatchRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be handed to the new builder as is. A private one is copied by merging
      /// it into a new builder, so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCReMatchRequest.Descriptor; }
      }

      public override CCReMatchRequest DefaultInstanceForType {
        get { return global::zenradex.CCReMatchRequest.DefaultInstance; }
      }

      /// <summary>
      /// Marking result as shared again makes a later setter copy it first, instead of changing the
      /// message returned here.
      /// </summary>
      public override CCReMatchRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCReMatchRequest) {
          return MergeFrom((CCReMatchRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCReMatchRequest other) {
        // Merging DefaultInstance is a no-op, checked by reference.
        if (other == global::zenradex.CCReMatchRequest.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set on other overwrite this builder's values; fields unset on other leave
        // the current values in place.
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasOppoId) {
          OppoId = other.OppoId;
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
        // Reads until ReadTag reports the end of input. A tag of 0 that comes with a field name is
        // name-keyed input, and it is translated to the numeric tag through the sorted name table.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCReMatchRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCReMatchRequestFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created only when the first unrecognised field
              // appears, and it starts from the fields already held, so earlier unknown data is
              // kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A tag of 0 with no name cannot be a valid field key, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was nested as a group. Any collected
              // unknown fields are stored before the early return.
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
              // ReadString fills the field through the ref argument, and its result becomes the
              // has flag. If the field number appears again, the later value overwrites the
              // earlier one.
              result.hasUserId = input.ReadString(ref result.userId_);
              break;
            }
            case 18: {
              result.hasOppoId = input.ReadString(ref result.oppoId_);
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
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public string OppoId {
        get { return result.OppoId; }
        set { SetOppoId(value); }
      }
      public Builder SetOppoId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOppoId = true;
        result.oppoId_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor forces that class's static initialization, so the descriptor and
    /// accessor table exist before this type uses them. The comparison result is discarded.
    /// </summary>
    static CCReMatchRequest() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
