/*
 * Defines an immutable message that wraps a single required CCStatus, along with a Builder, for
 * encoding with the Protocol Buffers runtime. The Builder is filled through SetStatus or
 * MergeStatus, by merging another instance, or by parsing a coded stream. It shares its read-only
 * instance until PrepareBuilder copies it on the first change. The status is written as
 * length-delimited field 1, and the total size is cached once computed. IsInitialized requires the
 * status to be present and itself initialized.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCReMatchResponse : pb::GeneratedMessage<CCReMatchResponse, CCReMatchResponse.Builder> {
    private CCReMatchResponse() { }
    private static readonly CCReMatchResponse defaultInstance = new CCReMatchResponse().MakeReadOnly();
    /// <summary>
    /// With one field the sorted name table is trivial: index 0 pairs "status" with tag 10, which
    /// is field 1 times 8 plus wire type 2.
    /// </summary>
    private static readonly string[] _cCReMatchResponseFieldNames = new string[] { "status" };
    private static readonly uint[] _cCReMatchResponseFieldTags = new uint[] { 10 };

    public static CCReMatchResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCReMatchResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCReMatchResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCReMatchResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCReMatchResponse, CCReMatchResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCReMatchResponse__FieldAccessorTable; }
    }

    private bool hasStatus;
    /// <summary>
    /// This stays null until set; the Status getter substitutes CCStatus.DefaultInstance so readers
    /// never receive null.
    /// </summary>
    private global::zenradex.CCStatus status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::zenradex.CCStatus Status {
      get { return status_ ?? global::zenradex.CCStatus.DefaultInstance; }
    }

    /// <summary>
    /// The check is recursive: presence alone is not enough, because the nested status must also
    /// report itself initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStatus) return false;
        if (!Status.IsInitialized) return false;
        return true;
      }
    }

    /// <summary>
    /// Only the status and any unknown fields are written; an unset status produces no bytes for
    /// field 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCReMatchResponseFieldNames;
      if (hasStatus) {
        output.WriteMessage(1, field_names[0], Status);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; the first computed value is stored and returned
    /// on every later call.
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
    /// ComputeMessageSize counts the tag, a length prefix and the nested message's own size. For
    /// example, a status encoding to 3 bytes adds 1 + 1 + 3 = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Status);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCReMatchResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCReMatchResponse MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCReMatchResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCReMatchResponse, Builder> {
      private bool resultIsReadOnly;
      private CCReMatchResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCReMatchResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write guard called by every mutator. The flag is cleared before MergeFrom because
      /// MergeFrom calls PrepareBuilder again. Merging a DefaultInstance original returns at once.
      /// </summary>
      private CCReMatchResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCReMatchResponse original = result;
          result = new CCReMatchResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCReMatchResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is passed on as is. A private one is copied through MergeFrom, so the two
      /// builders do not share a writable instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCReMatchResponse.Descriptor; }
      }

      public override CCReMatchResponse DefaultInstanceForType {
        get { return global::zenradex.CCReMatchResponse.DefaultInstance; }
      }

      /// <summary>
      /// Marking result as shared means the next setter copies it first, so the message returned
      /// here is not changed afterwards.
      /// </summary>
      public override CCReMatchResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCReMatchResponse) {
          return MergeFrom((CCReMatchResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCReMatchResponse other) {
        // Merging DefaultInstance, detected by reference, leaves the builder untouched.
        if (other == global::zenradex.CCReMatchResponse.DefaultInstance) return this;
        PrepareBuilder();
        // A status on other is merged into any existing status through MergeStatus rather than
        // replacing it outright.
        if (other.HasStatus) {
          MergeStatus(other.Status);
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
        // Loops until ReadTag reports end of input. Name-keyed entries with tag 0 are mapped to
        // numeric tags by binary search; unrecognised names and numbers are kept as unknown
        // fields, built lazily from the existing set.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCReMatchResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCReMatchResponseFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field key, so parsing fails.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so unknown fields
              // are committed before the early return.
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
              // If a status was already read, the new bytes are merged onto a builder seeded with
              // it. A field repeated on the wire therefore combines with the earlier value instead
              // of replacing it.
              global::zenradex.CCStatus.Builder subBuilder = global::zenradex.CCStatus.CreateBuilder();
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial stores a nested status even if its required fields are missing; the
              // outer IsInitialized reports the gap later.
              Status = subBuilder.BuildPartial();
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
      /// <summary>
      /// Replaces the whole status, unlike MergeStatus, which combines it with the current value.
      /// </summary>
      public Builder SetStatus(global::zenradex.CCStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      public Builder MergeStatus(global::zenradex.CCStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // An existing status that is not the shared default is combined with value through a
        // CCStatus builder seeded with it. When no status is set, or only the default is held,
        // value is stored directly.
        if (result.hasStatus &&
            result.status_ != global::zenradex.CCStatus.DefaultInstance) {
            result.status_ = global::zenradex.CCStatus.CreateBuilder(result.status_).MergeFrom(value).BuildPartial();
        } else {
          result.status_ = value;
        }
        result.hasStatus = true;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor forces its static initialization, so the descriptor and accessor
    /// table used above exist before first use.
    /// </summary>
    static CCReMatchResponse() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
