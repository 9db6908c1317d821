/*
 * Defines the heartbeat response message, which declares no fields, and its builder, using the
 * same Google.ProtocolBuffers generated pattern as the request. Because no field is known, every
 * field read while parsing goes into the unknown-field set and is written back out unchanged. Its
 * size and output therefore come only from that set. The Builder shares a read-only message until
 * its first edit and then copies it into a fresh one. Archery supplies the descriptor and accessor
 * table and is initialized by the static constructor.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCHeartbeatResponse : pb::GeneratedMessage<CCHeartbeatResponse, CCHeartbeatResponse.Builder> {
    private CCHeartbeatResponse() { }
    private static readonly CCHeartbeatResponse defaultInstance = new CCHeartbeatResponse().MakeReadOnly();
    /// <summary>
    /// Both arrays are empty, so the name lookup while parsing never matches and every named field
    /// goes to the unknown set.
    /// </summary>
    private static readonly string[] _cCHeartbeatResponseFieldNames = new string[] { };
    private static readonly uint[] _cCHeartbeatResponseFieldTags = new uint[] { };

    public static CCHeartbeatResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCHeartbeatResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCHeartbeatResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCHeartbeatResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCHeartbeatResponse, CCHeartbeatResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCHeartbeatResponse__FieldAccessorTable; }
    }

    /// <summary>
    /// With no required fields, every instance counts as initialized, including the empty default.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCHeartbeatResponseFieldNames;
      // The output is exactly the unknown fields; for the default instance that is zero bytes.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed; once set, SerializedSize returns it without recounting.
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
      // The total is only the unknown fields' size, e.g. 0 for a message that has none.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    private CCHeartbeatResponse MakeReadOnly() {
      return this;
    }

    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCHeartbeatResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCHeartbeatResponse, Builder> {
      private bool resultIsReadOnly;
      private CCHeartbeatResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCHeartbeatResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// On the first write, this swaps a shared result for a new message and merges the old one
      /// in, so built messages and the default stay unchanged.
      /// </summary>
      private CCHeartbeatResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCHeartbeatResponse original = result;
          result = new CCHeartbeatResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCHeartbeatResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be reused by the clone because either builder copies it before
      /// writing; a mutable one is merged into a new builder.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCHeartbeatResponse.Descriptor; }
      }

      public override CCHeartbeatResponse DefaultInstanceForType {
        get { return global::zenradex.CCHeartbeatResponse.DefaultInstance; }
      }

      /// <summary>
      /// The result is marked shared before it is returned, so later edits copy it instead of
      /// changing the returned message.
      /// </summary>
      public override CCHeartbeatResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCHeartbeatResponse) {
          return MergeFrom((CCHeartbeatResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCHeartbeatResponse other) {
        // Merging the empty default does nothing and skips the copy in PrepareBuilder.
        if (other == global::zenradex.CCHeartbeatResponse.DefaultInstance) return this;
        PrepareBuilder();
        // Unknown fields are the only content, so merging them is the whole merge.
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
          // Name-keyed input gives tag 0 plus a name; with an empty table, the binary search
          // returns a negative value and the field is kept as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCHeartbeatResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCHeartbeatResponseFieldTags[field_ordinal];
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
              // A zero tag is invalid on the wire and ends parsing with an exception.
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
              // Created once and seeded with the existing unknown fields so that new ones add to
              // them.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
    }
    static CCHeartbeatResponse() {
      // Touching Archery.Descriptor runs Archery's static initializer so the descriptor fields
      // read above are set; the result is discarded.
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
