/*
 * Defines an immutable chat request message that holds a user id string, an integer chat id and a
 * message string, plus a nested Builder that creates and changes it by copy-on-write. A Builder
 * first shares a read-only instance. Its first write copies that instance through PrepareBuilder.
 * Setters and the MergeFrom overloads then fill the copy, and BuildPartial marks it read-only
 * again. WriteTo serializes present fields using a memoized SerializedSize. Parsing reads tagged
 * fields from a coded stream into the builder and keeps fields it does not recognise in
 * UnknownFields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCChatRequest : pb::GeneratedMessage<CCChatRequest, CCChatRequest.Builder> {
    private CCChatRequest() { }
    /// <summary>
    /// Shared empty instance behind DefaultInstance. Builders start from it, and MergeFrom skips it
    /// by reference comparison.
    /// </summary>
    private static readonly CCChatRequest defaultInstance = new CCChatRequest().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order, not field order, because MergeFrom binary-searches
    /// them. Each entry pairs by index with the tag at the same position in the next array.
    /// </summary>
    private static readonly string[] _cCChatRequestFieldNames = new string[] { "chat_id", "message", "user_id" };
    /// <summary>
    /// A tag is the field number shifted left three bits, ORed with the wire type. user_id is field
    /// 1, length-delimited (1&lt;&lt;3|2 = 10). chat_id is field 2, varint (16). message is field
    /// 3, length-delimited (26).
    /// </summary>
    private static readonly uint[] _cCChatRequestFieldTags = new uint[] { 16, 26, 10 };

    public static CCChatRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCChatRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCChatRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCChatRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCChatRequest, CCChatRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCChatRequest__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field keeps a presence flag next to its value. The flag, not the value, decides whether
    /// the field is written, counted in the size or merged, so an empty string that was set is
    /// still sent.
    /// </summary>
    private bool hasUserId;
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    private bool hasChatId;
    private int chatId_;
    public bool HasChatId {
      get { return hasChatId; }
    }
    public int ChatId {
      get { return chatId_; }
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
    /// user_id is the one required field; chat_id and message may be absent.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserId) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills memoizedSerializedSize before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _cCChatRequestFieldNames;
      if (hasUserId) {
        // Fields go out in field-number order. Names come from the sorted array, where index 2 is
        // user_id.
        output.WriteString(1, field_names[2], UserId);
      }
      if (hasChatId) {
        output.WriteInt32(2, field_names[0], ChatId);
      }
      if (hasMessage) {
        output.WriteString(3, field_names[1], Message);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; a real size is never negative.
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
    /// Adds the encoded length of each present field, plus the unknown fields. For UserId "ab" and
    /// ChatId 5, the string costs 1 tag byte, 1 length byte and 2 data bytes (4), and the int costs
    /// 1 tag byte and 1 varint byte (2), so the total is 6. A negative ChatId costs 11, because
    /// negative int32 values take a 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasChatId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ChatId);
      }
      if (hasMessage) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Message);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCChatRequest ParseFrom(byte[] data) {
      // BuildParsed checks IsInitialized after the merge, so input without user_id is rejected.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without freezing anything. Read-only status is tracked only by the
    /// builder's resultIsReadOnly flag.
    /// </summary>
    private CCChatRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCChatRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCChatRequest, Builder> {
      /// <summary>
      /// True while result is DefaultInstance, a prototype, or a message already handed out. A
      /// write must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private CCChatRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCChatRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step run before every change. The flag is cleared before MergeFrom(original)
      /// because that MergeFrom calls PrepareBuilder again; clearing it first stops a second copy
      /// and endless recursion. Merging DefaultInstance returns at once and leaves the fresh
      /// instance empty.
      /// </summary>
      private CCChatRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCChatRequest original = result;
          result = new CCChatRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCChatRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result without copying; the next write copies DefaultInstance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Two builders may share a read-only result. A writable one is copied by merging, so the two
      /// builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCChatRequest.Descriptor; }
      }

      public override CCChatRequest DefaultInstanceForType {
        get { return global::zenradex.CCChatRequest.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and raises the flag, so later setters copy instead of changing the
      /// returned message. Required fields are not checked here.
      /// </summary>
      public override CCChatRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Takes the typed path for this message type and the base class's general merge for any
      /// other message.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCChatRequest) {
          return MergeFrom((CCChatRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCChatRequest other) {
        // Fields set on other overwrite this builder's values; unset fields leave them as they
        // are.
        if (other == global::zenradex.CCChatRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasChatId) {
          ChatId = other.ChatId;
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
      /// Reads tags until the stream reports none left. Known fields are read by ref straight into
      /// result, and the read's return value becomes the presence flag. A field repeated in the
      /// input overwrites the earlier value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears. It is seeded with the current
        // UnknownFields so earlier unknown data is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the stream identified the field by name. The name is mapped to
          // its tag, so "message" found at index 1 becomes 26. A name not in the array is kept as
          // an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCChatRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCChatRequestFieldTags[field_ordinal];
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
              // A zero tag not resolved by name is invalid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside another
              // message, so parsing stops here.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Other tags are preserved as unknown fields, so they are written back out by
              // WriteTo.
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
              result.hasChatId = input.ReadInt32(ref result.chatId_);
              break;
            }
            case 26: {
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

      public string UserId {
        get { return result.UserId; }
        set { SetUserId(value); }
      }
      public Builder SetUserId(string value) {
        // The null check runs before PrepareBuilder, so a rejected call leaves the builder
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public int ChatId {
        get { return result.ChatId; }
        set { SetChatId(value); }
      }
      public Builder SetChatId(int value) {
        PrepareBuilder();
        result.hasChatId = true;
        result.chatId_ = value;
        return this;
      }

      public string Message {
        get { return result.Message; }
        set { SetMessage(value); }
      }
      public Builder SetMessage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMessage = true;
        result.message_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor forces that class's static initialization, so the descriptor and
    /// accessor table used above exist before this type is used. The comparison result itself is
    /// discarded.
    /// </summary>
    static CCChatRequest() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
