/*
 * Defines a protocol buffers message holding a required CCStatus in field 1 and an optional
 * CCPlayer in field 3, plus its builder. Both are nested messages, so WriteTo and
 * CalcSerializedSize emit each as a length-prefixed block. Parsing reads each into a sub-builder
 * that is merged with any value already present. The builder keeps one `result` that
 * PrepareBuilder copies before the first change while it is shared, and BuildPartial returns it
 * and marks it shared. Setters replace a nested message; the Merge methods combine it field by
 * field with the one already held.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCUpdatePlayerResponse : pb::GeneratedMessage<CCUpdatePlayerResponse, CCUpdatePlayerResponse.Builder> {
    private CCUpdatePlayerResponse() { }
    private static readonly CCUpdatePlayerResponse defaultInstance = new CCUpdatePlayerResponse().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order for the binary search, so "player" sits before "status"; the tag array
    /// uses the same indices.
    /// </summary>
    private static readonly string[] _cCUpdatePlayerResponseFieldNames = new string[] { "player", "status" };
    /// <summary>
    /// 26 is field 3 and 10 is field 1, both with wire type 2, since nested messages are
    /// length-delimited.
    /// </summary>
    private static readonly uint[] _cCUpdatePlayerResponseFieldTags = new uint[] { 26, 10 };

    public static CCUpdatePlayerResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCUpdatePlayerResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCUpdatePlayerResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCUpdatePlayerResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCUpdatePlayerResponse, CCUpdatePlayerResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCUpdatePlayerResponse__FieldAccessorTable; }
    }

    private bool hasStatus;
    /// <summary>
    /// Stays null until set; the Status getter substitutes CCStatus.DefaultInstance, so readers
    /// never get null.
    /// </summary>
    private global::zenradex.CCStatus status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::zenradex.CCStatus Status {
      get { return status_ ?? global::zenradex.CCStatus.DefaultInstance; }
    }

    private bool hasPlayer;
    /// <summary>
    /// Same pattern as status: null until set, with the Player getter falling back to
    /// CCPlayer.DefaultInstance.
    /// </summary>
    private global::zenradex.CCPlayer player_;
    public bool HasPlayer {
      get { return hasPlayer; }
    }
    public global::zenradex.CCPlayer Player {
      get { return player_ ?? global::zenradex.CCPlayer.DefaultInstance; }
    }

    /// <summary>
    /// The check is recursive. Status must be set and itself initialized, which for CCStatus means
    /// its own status field is set. A player is checked only when present.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStatus) return false;
        if (!Status.IsInitialized) return false;
        if (HasPlayer) {
          if (!Player.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCUpdatePlayerResponseFieldNames;
      if (hasStatus) {
        // field_names[1] is "status" in the sorted array; the nested message goes out as a length
        // prefix followed by its own bytes.
        output.WriteMessage(1, field_names[1], Status);
      }
      if (hasPlayer) {
        output.WriteMessage(3, field_names[0], Player);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Worked example: a Status whose status is 5 is 2 bytes on its own, so here it costs 1 tag
    /// byte + 1 length byte + 2 = 4. A Player adds its own size plus its tag and length bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Status);
      }
      if (hasPlayer) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Player);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCUpdatePlayerResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCUpdatePlayerResponse MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCUpdatePlayerResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCUpdatePlayerResponse, Builder> {
      private bool resultIsReadOnly;
      private CCUpdatePlayerResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCUpdatePlayerResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The fresh copy takes over the original's nested status and player references through
      /// MergeFrom. The flag is cleared first so that MergeFrom does not copy again.
      /// </summary>
      private CCUpdatePlayerResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCUpdatePlayerResponse original = result;
          result = new CCUpdatePlayerResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCUpdatePlayerResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default without allocating; the next setter or merge makes the copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared with the clone; a writable one is merged into a new builder,
      /// which copies the nested references.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCUpdatePlayerResponse.Descriptor; }
      }

      public override CCUpdatePlayerResponse DefaultInstanceForType {
        get { return global::zenradex.CCUpdatePlayerResponse.DefaultInstance; }
      }

      /// <summary>
      /// Skips the recursive IsInitialized check, so the response returned here may lack a status.
      /// </summary>
      public override CCUpdatePlayerResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCUpdatePlayerResponse) {
          return MergeFrom((CCUpdatePlayerResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Nested fields go through MergeStatus and MergePlayer rather than being replaced. Fields
      /// already set inside the held status or player are kept unless `other` sets them too.
      /// </summary>
      public override Builder MergeFrom(CCUpdatePlayerResponse other) {
        if (other == global::zenradex.CCUpdatePlayerResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          MergeStatus(other.Status);
        }
        if (other.HasPlayer) {
          MergePlayer(other.Player);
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
          if(tag == 0 && field_name != null) {
            // A field given by name is mapped to its tag through the sorted array, e.g. "player"
            // at index 0 becomes tag 26; unmatched names become unknown fields.
            int field_ordinal = global::System.Array.BinarySearch(_cCUpdatePlayerResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCUpdatePlayerResponseFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is invalid wire data and fails the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; collected unknown
              // fields are stored before returning.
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
            // A status already held is merged into the sub-builder first. A status field that
            // appears twice in the input then combines both occurrences instead of keeping only
            // the last.
            case 10: {
              global::zenradex.CCStatus.Builder subBuilder = global::zenradex.CCStatus.CreateBuilder();
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial lets a nested status missing its own required field through without
              // throwing; the outer IsInitialized still reports it. Assigning the property goes
              // through SetStatus, which marks the field present.
              Status = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Same pattern for the player in field 3: existing player first, then the bytes from
              // the stream on top.
              global::zenradex.CCPlayer.Builder subBuilder = global::zenradex.CCPlayer.CreateBuilder();
              if (result.hasPlayer) {
                subBuilder.MergeFrom(Player);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Player = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields collected in the loop replace the builder's set only once, here.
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
        // Null is rejected before PrepareBuilder, so a failed call makes no copy and changes
        // nothing.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      /// <summary>
      /// When a status other than the default one is already held, a new CCStatus is built from it
      /// with `value` merged on top; otherwise `value` is stored as is. Either way the field
      /// becomes present.
      /// </summary>
      public Builder MergeStatus(global::zenradex.CCStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStatus &&
            result.status_ != global::zenradex.CCStatus.DefaultInstance) {
            // The held status is not edited in place: CreateBuilder starts read-only over it and
            // copies before merging, so other messages holding that status are unaffected.
            result.status_ = global::zenradex.CCStatus.CreateBuilder(result.status_).MergeFrom(value).BuildPartial();
        } else {
          result.status_ = value;
        }
        result.hasStatus = true;
        return this;
      }

      public global::zenradex.CCPlayer Player {
        get { return result.Player; }
        set { SetPlayer(value); }
      }
      public Builder SetPlayer(global::zenradex.CCPlayer value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPlayer = true;
        result.player_ = value;
        return this;
      }
      /// <summary>
      /// Same rule for the player: combine with a held non-default player, otherwise take `value`
      /// itself.
      /// </summary>
      public Builder MergePlayer(global::zenradex.CCPlayer value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPlayer &&
            result.player_ != global::zenradex.CCPlayer.DefaultInstance) {
            result.player_ = global::zenradex.CCPlayer.CreateBuilder(result.player_).MergeFrom(value).BuildPartial();
        } else {
          result.player_ = value;
        }
        result.hasPlayer = true;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor runs that type's static initialization before this type's
    /// descriptor properties use it.
    /// </summary>
    static CCUpdatePlayerResponse() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
