/*
 * Defines the heartbeat request message, which has one required string user_id, and its builder,
 * on top of the Google.ProtocolBuffers generated-message base classes. The nested Builder shares a
 * read-only message until its first edit and then copies it into a fresh instance, so built
 * messages are not altered afterwards. Parsing runs through Builder.MergeFrom, which sends tag 10
 * into user_id and keeps all other fields as unknown data that is written back out. Output is
 * user_id followed by the unknown fields, and the byte size is cached after it is first computed.
 * The descriptor and accessor table come from Archery, whose static setup the static constructor
 * forces.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCHeartbeatRequest : pb::GeneratedMessage<CCHeartbeatRequest, CCHeartbeatRequest.Builder> {
    private CCHeartbeatRequest() { }
    /// <summary>
    /// Shared empty instance that builders start from and that Clear returns to; builders copy
    /// before any write, so it is never edited.
    /// </summary>
    private static readonly CCHeartbeatRequest defaultInstance = new CCHeartbeatRequest().MakeReadOnly();
    /// <summary>
    /// Parallel to the tag array below; names must stay in ordinal sorted order because the parser
    /// binary-searches them.
    /// </summary>
    private static readonly string[] _cCHeartbeatRequestFieldNames = new string[] { "user_id" };
    /// <summary>
    /// 10 is field 1 with the length-delimited wire type: (1 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly uint[] _cCHeartbeatRequestFieldTags = new uint[] { 10 };

    public static CCHeartbeatRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCHeartbeatRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCHeartbeatRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCHeartbeatRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCHeartbeatRequest, CCHeartbeatRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCHeartbeatRequest__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence is tracked apart from the value, so an empty string that was set is still written
    /// and still satisfies IsInitialized.
    /// </summary>
    private bool hasUserId;
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    public override bool IsInitialized {
      get {
        // user_id is required; without it, even a message parsed from bytes reports that it is not
        // initialized.
        if (!hasUserId) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCHeartbeatRequestFieldNames;
      if (hasUserId) {
        output.WriteString(1, field_names[0], UserId);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; after that, SerializedSize returns the stored value without
    /// recounting.
    /// </summary>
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
        // For UserId "abc" this adds 5: one tag byte, one length byte and three bytes of text.
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCHeartbeatRequest ParseFrom(byte[] data) {
      // BuildParsed checks IsInitialized, so data that lacks user_id fails here.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCHeartbeatRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCHeartbeatRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCHeartbeatRequest, Builder> {
      private bool resultIsReadOnly;
      private CCHeartbeatRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCHeartbeatRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// On the first write, this replaces a shared result with a new message and merges the
      /// original into it, leaving DefaultInstance and earlier built messages unchanged.
      /// </summary>
      private CCHeartbeatRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCHeartbeatRequest original = result;
          result = new CCHeartbeatRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCHeartbeatRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A clone can share a read-only result because either builder copies it before writing; a
      /// mutable result is merged into a new builder so the two stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCHeartbeatRequest.Descriptor; }
      }

      public override CCHeartbeatRequest DefaultInstanceForType {
        get { return global::zenradex.CCHeartbeatRequest.DefaultInstance; }
      }

      /// <summary>
      /// This marks the result as shared before returning it, so the next edit copies it instead of
      /// changing the message just returned.
      /// </summary>
      public override CCHeartbeatRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCHeartbeatRequest) {
          return MergeFrom((CCHeartbeatRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCHeartbeatRequest other) {
        // Merging the empty default changes nothing, so this returns before PrepareBuilder would
        // allocate a copy.
        if (other == global::zenradex.CCHeartbeatRequest.DefaultInstance) return this;
        PrepareBuilder();
        // Only a value that is present overwrites ours, so merging a message without user_id keeps
        // the current value.
        if (other.HasUserId) {
          UserId = other.UserId;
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
          // Name-keyed input yields tag 0 plus a name; the name is mapped to its tag, and names
          // missing from the table are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCHeartbeatRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCHeartbeatRequestFieldTags[field_ordinal];
            else {
              // Created lazily and seeded with the existing unknown fields, so new ones add to
              // them.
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
              // An end-group tag closes this message when it is read as a nested group; collected
              // unknown fields are stored before returning.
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
              // ReadString fills userId_ in place, and its return value sets the presence flag.
              result.hasUserId = input.ReadString(ref result.userId_);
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
        // Null is rejected; an empty string is accepted and counts as set.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }
    }
    static CCHeartbeatRequest() {
      // Reading Archery.Descriptor runs Archery's static initializer so the descriptor fields used
      // above are ready; the comparison result is discarded.
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
