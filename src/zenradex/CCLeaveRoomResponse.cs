/*
 * Holds a protobuf response message with a required CCStatus submessage (field 1), an optional int
 * type (2), an optional CCPlayer submessage (3) and optional ints coin_add and expr_add (4, 5),
 * together with its Builder. The message side sizes and writes present fields in field-number
 * order and caches its size. The builder works copy-on-write, sharing a read-only message until
 * the first change. Plain values are replaced, but the two submessages are merged, both when
 * another message is merged in and when field 1 or 3 occurs more than once on the wire.
 * Unrecognised fields survive in UnknownFields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCLeaveRoomResponse : pb::GeneratedMessage<CCLeaveRoomResponse, CCLeaveRoomResponse.Builder> {
    private CCLeaveRoomResponse() { }
    private static readonly CCLeaveRoomResponse defaultInstance = new CCLeaveRoomResponse().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the BinarySearch in MergeFrom, with the matching tag at the same index
    /// below; so field_names[3] is "status" and field_names[0] is "coin_add".
    /// </summary>
    private static readonly string[] _cCLeaveRoomResponseFieldNames = new string[] { "coin_add", "expr_add", "player", "status", "type" };
    /// <summary>
    /// Tags are (field&lt;&lt;3)|wiretype: status 10 and player 26 are length-delimited messages,
    /// while type 16, coin_add 32 and expr_add 40 are varints.
    /// </summary>
    private static readonly uint[] _cCLeaveRoomResponseFieldTags = new uint[] { 32, 40, 26, 10, 16 };

    public static CCLeaveRoomResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCLeaveRoomResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCLeaveRoomResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCLeaveRoomResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCLeaveRoomResponse, CCLeaveRoomResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCLeaveRoomResponse__FieldAccessorTable; }
    }

    private bool hasStatus;
    /// <summary>
    /// Stays null until set. The Status getter substitutes CCStatus.DefaultInstance, so callers
    /// never get null but must use HasStatus to tell an unset field from an empty one.
    /// </summary>
    private global::zenradex.CCStatus status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::zenradex.CCStatus Status {
      get { return status_ ?? global::zenradex.CCStatus.DefaultInstance; }
    }

    private bool hasType;
    private int type_;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
    }

    private bool hasPlayer;
    /// <summary>
    /// Null until set; the Player getter covers it the same way as status_.
    /// </summary>
    private global::zenradex.CCPlayer player_;
    public bool HasPlayer {
      get { return hasPlayer; }
    }
    public global::zenradex.CCPlayer Player {
      get { return player_ ?? global::zenradex.CCPlayer.DefaultInstance; }
    }

    private bool hasCoinAdd;
    private int coinAdd_;
    public bool HasCoinAdd {
      get { return hasCoinAdd; }
    }
    public int CoinAdd {
      get { return coinAdd_; }
    }

    private bool hasExprAdd;
    private int exprAdd_;
    public bool HasExprAdd {
      get { return hasExprAdd; }
    }
    public int ExprAdd {
      get { return exprAdd_; }
    }

    /// <summary>
    /// status must be present and itself initialized. player is checked only when present, so a
    /// missing player passes. The nested checks use CCStatus's and CCPlayer's own IsInitialized.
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
      // Fills the size cache, including the nested messages' sizes, before writing.
      int size = SerializedSize;
      string[] field_names = _cCLeaveRoomResponseFieldNames;
      if (hasStatus) {
        // A nested message is written with a length prefix, which is why its size must be known
        // first.
        output.WriteMessage(1, field_names[3], Status);
      }
      if (hasType) {
        output.WriteInt32(2, field_names[4], Type);
      }
      if (hasPlayer) {
        output.WriteMessage(3, field_names[2], Player);
      }
      if (hasCoinAdd) {
        output.WriteInt32(4, field_names[0], CoinAdd);
      }
      if (hasExprAdd) {
        output.WriteInt32(5, field_names[1], ExprAdd);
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
    /// Adds each present field's encoded size plus the unknown fields, and stores the total. A
    /// message field costs its tag, a length varint and the submessage's own size. Example: CoinAdd
    /// 100 alone costs 1 tag byte + 1 value byte = 2, since 100 fits in one 7-bit varint group.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Status);
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Type);
      }
      if (hasPlayer) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Player);
      }
      if (hasCoinAdd) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, CoinAdd);
      }
      if (hasExprAdd) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ExprAdd);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCLeaveRoomResponse ParseFrom(byte[] data) {
      // BuildParsed rejects input whose status is missing, or whose status or player is not
      // initialized.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCLeaveRoomResponse MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCLeaveRoomResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCLeaveRoomResponse, Builder> {
      private bool resultIsReadOnly;
      private CCLeaveRoomResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCLeaveRoomResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step: the read-only flag is cleared before the old fields are copied in,
      /// because MergeFrom calls back into PrepareBuilder.
      /// </summary>
      private CCLeaveRoomResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCLeaveRoomResponse original = result;
          result = new CCLeaveRoomResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCLeaveRoomResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a private one is copied so the builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCLeaveRoomResponse.Descriptor; }
      }

      public override CCLeaveRoomResponse DefaultInstanceForType {
        get { return global::zenradex.CCLeaveRoomResponse.DefaultInstance; }
      }

      /// <summary>
      /// Returns without checking required fields; the flag makes later writes copy instead of
      /// changing the returned message.
      /// </summary>
      public override CCLeaveRoomResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCLeaveRoomResponse) {
          return MergeFrom((CCLeaveRoomResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Plain fields set in other overwrite the ones here. status and player are merged field by
      /// field through MergeStatus and MergePlayer, so a partial status in other doesn't wipe
      /// fields already set here.
      /// </summary>
      public override Builder MergeFrom(CCLeaveRoomResponse other) {
        if (other == global::zenradex.CCLeaveRoomResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          MergeStatus(other.Status);
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasPlayer) {
          MergePlayer(other.Player);
        }
        if (other.HasCoinAdd) {
          CoinAdd = other.CoinAdd;
        }
        if (other.HasExprAdd) {
          ExprAdd = other.ExprAdd;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Name-keyed tags are mapped through the parallel arrays, and unknown tags collect in an
      /// UnknownFieldSet builder created on first need. An end-group tag returns early after saving
      /// those fields, and a zero tag throws.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCLeaveRoomResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCLeaveRoomResponseFieldTags[field_ordinal];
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
              // Seeding the sub-builder with the current Status makes a second field-1 record
              // merge into the first instead of replacing it, as protobuf requires for embedded
              // messages.
              global::zenradex.CCStatus.Builder subBuilder = global::zenradex.CCStatus.CreateBuilder();
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips CCStatus's required-field check, which is left to this
              // message's IsInitialized. The assignment goes through SetStatus, which sets
              // hasStatus.
              Status = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
            case 26: {
              // The same merge-on-repeat pattern, applied to player in field 3.
              global::zenradex.CCPlayer.Builder subBuilder = global::zenradex.CCPlayer.CreateBuilder();
              if (result.hasPlayer) {
                subBuilder.MergeFrom(Player);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Player = subBuilder.BuildPartial();
              break;
            }
            case 32: {
              result.hasCoinAdd = input.ReadInt32(ref result.coinAdd_);
              break;
            }
            case 40: {
              result.hasExprAdd = input.ReadInt32(ref result.exprAdd_);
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
        // Replaces any current status outright, unlike MergeStatus.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      /// <summary>
      /// When a non-default status is already set, a CCStatus builder seeded from it merges in
      /// value, so fields set in value win and the others are kept. Otherwise value is stored as it
      /// is. Either way the field becomes present.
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

      public int Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      /// <summary>
      /// Any int is accepted; setting 0 still marks the field present, so it is written.
      /// </summary>
      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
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
      /// Works like MergeStatus: merges into an existing non-default player, otherwise stores
      /// value.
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

      public int CoinAdd {
        get { return result.CoinAdd; }
        set { SetCoinAdd(value); }
      }
      /// <summary>
      /// No range check; a negative value is written as a ten-byte varint, so SetCoinAdd(-1) adds 1
      /// + 10 = 11 bytes.
      /// </summary>
      public Builder SetCoinAdd(int value) {
        PrepareBuilder();
        result.hasCoinAdd = true;
        result.coinAdd_ = value;
        return this;
      }

      public int ExprAdd {
        get { return result.ExprAdd; }
        set { SetExprAdd(value); }
      }
      /// <summary>
      /// Like the other int setters, this marks the field present whatever the value.
      /// </summary>
      public Builder SetExprAdd(int value) {
        PrepareBuilder();
        result.hasExprAdd = true;
        result.exprAdd_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor runs Archery's static initialization before Descriptor or
    /// InternalFieldAccessors are used; the comparison result is discarded.
    /// </summary>
    static CCLeaveRoomResponse() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
