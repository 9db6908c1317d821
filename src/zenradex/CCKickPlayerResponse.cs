/*
 * Defines the kick-player response message, which has no declared fields, and its builder,
 * following the Google.ProtocolBuffers generated-message pattern. Every field that arrives during
 * parsing is stored as an unknown field and reproduced on output, so the message round-trips data
 * it does not interpret. The Builder keeps a shared read-only message until something is written
 * and then copies it into a private one. The descriptor and accessor table live in Archery, which
 * the static constructor makes sure is initialized.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCKickPlayerResponse : pb::GeneratedMessage<CCKickPlayerResponse, CCKickPlayerResponse.Builder> {
    private CCKickPlayerResponse() { }
    /// <summary>
    /// Immutable empty message used as the starting point for new builders and as the target of
    /// Clear.
    /// </summary>
    private static readonly CCKickPlayerResponse defaultInstance = new CCKickPlayerResponse().MakeReadOnly();
    /// <summary>
    /// The name and tag tables are empty, so no field name can resolve to a known tag.
    /// </summary>
    private static readonly string[] _cCKickPlayerResponseFieldNames = new string[] { };
    private static readonly uint[] _cCKickPlayerResponseFieldTags = new uint[] { };

    public static CCKickPlayerResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCKickPlayerResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCKickPlayerResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCKickPlayerResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCKickPlayerResponse, CCKickPlayerResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCKickPlayerResponse__FieldAccessorTable; }
    }

    /// <summary>
    /// Nothing is required, so this returns true for any instance.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCKickPlayerResponseFieldNames;
      // Only unknown fields exist, so they make up the entire encoding.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The cache starts at -1, meaning not computed; later reads reuse the stored number.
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
      // With no declared fields, the size equals the unknown-field size; an empty message measures
      // 0.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    private CCKickPlayerResponse MakeReadOnly() {
      return this;
    }

    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCKickPlayerResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCKickPlayerResponse, Builder> {
      private bool resultIsReadOnly;
      private CCKickPlayerResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCKickPlayerResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// This copies a shared result into a fresh message the first time it is modified, so the
      /// default and built messages are never changed in place.
      /// </summary>
      private CCKickPlayerResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCKickPlayerResponse original = result;
          result = new CCKickPlayerResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCKickPlayerResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing a read-only result is fine because both builders copy before editing; a mutable
      /// result is merged into a separate builder instead.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCKickPlayerResponse.Descriptor; }
      }

      public override CCKickPlayerResponse DefaultInstanceForType {
        get { return global::zenradex.CCKickPlayerResponse.DefaultInstance; }
      }

      /// <summary>
      /// Flags the result as shared so a later edit makes a copy rather than changing the message
      /// returned here.
      /// </summary>
      public override CCKickPlayerResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCKickPlayerResponse) {
          return MergeFrom((CCKickPlayerResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCKickPlayerResponse other) {
        // The empty default adds nothing, so merging it returns early without a copy.
        if (other == global::zenradex.CCKickPlayerResponse.DefaultInstance) return this;
        PrepareBuilder();
        // Merging unknown fields is the whole merge, since there are no declared fields.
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
          // For name-keyed input, tag 0 comes with a field name; the empty table gives a negative
          // search result, so the field is parsed as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCKickPlayerResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCKickPlayerResponseFieldTags[field_ordinal];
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
              // Tag 0 cannot appear in valid wire data, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is read as a group, the end-group tag marks its end; unknown
              // fields gathered so far are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Built on first need from the current unknown fields, so parsed fields are appended
              // to them.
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
    static CCKickPlayerResponse() {
      // Accessing Archery.Descriptor triggers Archery's static initializer, which sets the
      // descriptor fields used by this class; the return value is ignored.
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
