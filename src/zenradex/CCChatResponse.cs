/*
 * Defines an immutable chat response message that holds a required CCStatus sub-message and an
 * optional message string, plus a copy-on-write Builder. The Builder shares a read-only instance
 * until its first write, when PrepareBuilder copies it. Setters, MergeStatus and the MergeFrom
 * overloads then change that copy, and BuildPartial marks it read-only again. When both sides hold
 * a status, the status is merged field by field, not replaced. This happens in MergeFrom and when
 * a status appears more than once in parsed input. Present fields are written in field-number
 * order, and the encoded size is cached.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCChatResponse : pb::GeneratedMessage<CCChatResponse, CCChatResponse.Builder> {
    private CCChatResponse() { }
    private static readonly CCChatResponse defaultInstance = new CCChatResponse().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom, so "message" comes before "status".
    /// Tags pair by index: 26 is field 3 length-delimited, 10 is field 1 length-delimited.
    /// </summary>
    private static readonly string[] _cCChatResponseFieldNames = new string[] { "message", "status" };
    private static readonly uint[] _cCChatResponseFieldTags = new uint[] { 26, 10 };

    public static CCChatResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCChatResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCChatResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCChatResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCChatResponse, CCChatResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCChatResponse__FieldAccessorTable; }
    }

    private bool hasStatus;
    /// <summary>
    /// Stays null until a status is set. The Status getter then returns CCStatus.DefaultInstance,
    /// so readers never receive null.
    /// </summary>
    private global::zenradex.CCStatus status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::zenradex.CCStatus Status {
      get { return status_ ?? global::zenradex.CCStatus.DefaultInstance; }
    }

    private bool hasMessage;
    private string message_ = "";
    public bool HasMessage {
      get { return hasMessage; }
    }
    public string Message {
      get { return message_; }
    }

    /// <summary>
    /// Requires status to be present and also complete by its own IsInitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStatus) return false;
        if (!Status.IsInitialized) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills memoizedSerializedSize before writing.
      int size = SerializedSize;
      string[] field_names = _cCChatResponseFieldNames;
      if (hasStatus) {
        // Written as a length-delimited nested message. field_names[1] is "status" in the sorted
        // array.
        output.WriteMessage(1, field_names[1], Status);
      }
      if (hasMessage) {
        output.WriteString(3, field_names[0], Message);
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
    /// ComputeMessageSize counts the tag, the length prefix and the nested size. A status whose own
    /// encoding is 3 bytes adds 1 + 1 + 3 = 5, and a message "hi" adds 1 + 1 + 2 = 4, giving 9
    /// before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Status);
      }
      if (hasMessage) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Message);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCChatResponse ParseFrom(byte[] data) {
      // BuildParsed checks IsInitialized, so input without a complete status is rejected.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; read-only state lives only in the builder's flag.
    /// </summary>
    private CCChatResponse MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCChatResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCChatResponse, Builder> {
      /// <summary>
      /// True while result may be shared, so any write must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private CCChatResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCChatResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The flag is cleared before MergeFrom(original) because that merge calls PrepareBuilder
      /// again. Without this, the call would copy once more and recurse without end.
      /// </summary>
      private CCChatResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCChatResponse original = result;
          result = new CCChatResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCChatResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Switches back to the shared empty instance; no copy is made until the next write.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result may be shared. A writable one is copied by merging, so the two builders
      /// never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCChatResponse.Descriptor; }
      }

      public override CCChatResponse DefaultInstanceForType {
        get { return global::zenradex.CCChatResponse.DefaultInstance; }
      }

      /// <summary>
      /// Raises the flag so later writes copy instead of altering the returned message. Required
      /// fields are not checked.
      /// </summary>
      public override CCChatResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// The typed merge handles this type; other messages go through the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCChatResponse) {
          return MergeFrom((CCChatResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCChatResponse other) {
        // Merging the shared empty instance is skipped by reference. Status goes through
        // MergeStatus, so contents combine, while Message is overwritten when set.
        if (other == global::zenradex.CCChatResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          MergeStatus(other.Status);
        }
        if (other.HasMessage) {
          Message = other.Message;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the stream reports no more tags. Unknown tags are collected lazily into a
      /// builder seeded from the current UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the field came by name. "status" is found at index 1 and
          // becomes tag 10; names not found go to unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCChatResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCChatResponseFieldTags[field_ordinal];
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
              // A zero tag left unresolved is invalid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so parsing
              // returns at that point.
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
              // A status repeated in the input is merged into the one already read. The
              // sub-builder starts from the current Status, and the new bytes are read on top of
              // it.
              global::zenradex.CCStatus.Builder subBuilder = global::zenradex.CCStatus.CreateBuilder();
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial lets an incomplete nested status through here; completeness is
              // checked later through IsInitialized. The assignment runs SetStatus, which also
              // sets hasStatus.
              Status = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // ReadString's return value becomes the presence flag; a repeated message overwrites
              // the earlier one.
              result.hasMessage = input.ReadString(ref result.message_);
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
        // Replaces the whole status, unlike MergeStatus.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      /// <summary>
      /// Combines value into the present status. When none is set, or the current one is the shared
      /// DefaultInstance, value is stored as is, with no copy.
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

      public string Message {
        get { return result.Message; }
        set { SetMessage(value); }
      }
      public Builder SetMessage(string value) {
        // The null check runs before PrepareBuilder, so a rejected call leaves the builder
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMessage = true;
        result.message_ = value;
        return this;
      }
    }
    static CCChatResponse() {
      // Reading Archery.Descriptor forces that class's static initialization before the descriptor
      // and accessor table here are used. The comparison result is discarded.
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
