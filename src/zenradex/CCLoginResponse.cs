/*
 * Holds one immutable login-response message with ten optional fields and converts it to and from
 * the protocol buffer wire format. The fields are a status sub-message, a player sub-message,
 * flags, timestamps, sale values and a repeated list of map sub-messages. Each single field pairs
 * its value with a has-flag, and writing, sizing, merging and the completeness check all act only
 * on flagged fields. The nested Builder starts from a shared read-only message, copies it on the
 * first change and seals it in BuildPartial; after that, the next change copies it again. Parsing
 * runs through the builder's stream MergeFrom, which dispatches on wire tags and keeps
 * unrecognised fields as unknown fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCLoginResponse : pb::GeneratedMessage<CCLoginResponse, CCLoginResponse.Builder> {
    private CCLoginResponse() { }
    /// <summary>
    /// Shared empty message behind DefaultInstance. Its maps list is frozen here, and builders
    /// point at it without copying until their first change.
    /// </summary>
    private static readonly CCLoginResponse defaultInstance = new CCLoginResponse().MakeReadOnly();
    /// <summary>
    /// Names sit in ordinal sorted order because the name lookup in the builder's stream MergeFrom
    /// binary-searches them. WriteTo and the parser index this array by position, so a new name
    /// must be inserted in order and every index that uses it shifted.
    /// </summary>
    private static readonly string[] _cCLoginResponseFieldNames = new string[] { "curr_timestamp", "is_show_online_player", "is_show_rank", "maps", "old_user", "onsale_bow_index", "onsale_time", "onsale_type", "player", "status" };
    /// <summary>
    /// These tags run parallel to the names above; each is the field number shifted left three bits
    /// plus the wire type. For example, status is field 1 and length-delimited, so 1&lt;&lt;3|2 =
    /// 10; old_user is field 2 as a varint, so 16; maps is field 10 and length-delimited, so 82.
    /// </summary>
    private static readonly uint[] _cCLoginResponseFieldTags = new uint[] { 32, 48, 40, 82, 16, 64, 72, 56, 26, 10 };

    public static CCLoginResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCLoginResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCLoginResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCLoginResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCLoginResponse, CCLoginResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCLoginResponse__FieldAccessorTable; }
    }

    private bool hasStatus;
    private global::zenradex.CCStatus status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::zenradex.CCStatus Status {
      // Never returns null, because an unset status reads as the empty CCStatus. Use HasStatus to
      // tell an unset status from an empty one.
      get { return status_ ?? global::zenradex.CCStatus.DefaultInstance; }
    }

    private bool hasOldUser;
    private bool oldUser_;
    public bool HasOldUser {
      get { return hasOldUser; }
    }
    public bool OldUser {
      get { return oldUser_; }
    }

    private bool hasPlayer;
    private global::zenradex.CCPlayer player_;
    public bool HasPlayer {
      get { return hasPlayer; }
    }
    public global::zenradex.CCPlayer Player {
      get { return player_ ?? global::zenradex.CCPlayer.DefaultInstance; }
    }

    private bool hasCurrTimestamp;
    private long currTimestamp_;
    public bool HasCurrTimestamp {
      get { return hasCurrTimestamp; }
    }
    public long CurrTimestamp {
      get { return currTimestamp_; }
    }

    private bool hasIsShowRank;
    private bool isShowRank_;
    public bool HasIsShowRank {
      get { return hasIsShowRank; }
    }
    public bool IsShowRank {
      get { return isShowRank_; }
    }

    private bool hasIsShowOnlinePlayer;
    private bool isShowOnlinePlayer_;
    public bool HasIsShowOnlinePlayer {
      get { return hasIsShowOnlinePlayer; }
    }
    public bool IsShowOnlinePlayer {
      get { return isShowOnlinePlayer_; }
    }

    private bool hasOnsaleType;
    private int onsaleType_;
    public bool HasOnsaleType {
      get { return hasOnsaleType; }
    }
    public int OnsaleType {
      get { return onsaleType_; }
    }

    private bool hasOnsaleBowIndex;
    private int onsaleBowIndex_;
    public bool HasOnsaleBowIndex {
      get { return hasOnsaleBowIndex; }
    }
    public int OnsaleBowIndex {
      get { return onsaleBowIndex_; }
    }

    private bool hasOnsaleTime;
    private long onsaleTime_;
    public bool HasOnsaleTime {
      get { return hasOnsaleTime; }
    }
    public long OnsaleTime {
      get { return onsaleTime_; }
    }

    /// <summary>
    /// Holds the repeated map sub-messages. MakeReadOnly freezes this list when the message is
    /// sealed, so MapsList of a built message cannot be changed.
    /// </summary>
    private pbc::PopsicleList<global::zenradex.CCMap> maps_ = new pbc::PopsicleList<global::zenradex.CCMap>();
    public scg::IList<global::zenradex.CCMap> MapsList {
      get { return maps_; }
    }
    public int MapsCount {
      get { return maps_.Count; }
    }
    public global::zenradex.CCMap GetMaps(int index) {
      return maps_[index];
    }

    /// <summary>
    /// A message is complete only when status and old_user are set, the status is complete, a
    /// present player is complete and every map is complete. For example, a response whose single
    /// map lacks map_id fails here even with all of its own fields set.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStatus) return false;
        if (!hasOldUser) return false;
        if (!Status.IsInitialized) return false;
        if (HasPlayer) {
          if (!Player.IsInitialized) return false;
        }
        foreach (global::zenradex.CCMap element in MapsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in ascending field number, 1 through 10. Each field is written with its
    /// number and its name, taken by position from the sorted name array (status is index 9).
    /// Unknown fields kept from parsing are written last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCLoginResponseFieldNames;
      if (hasStatus) {
        output.WriteMessage(1, field_names[9], Status);
      }
      if (hasOldUser) {
        output.WriteBool(2, field_names[4], OldUser);
      }
      if (hasPlayer) {
        output.WriteMessage(3, field_names[8], Player);
      }
      if (hasCurrTimestamp) {
        output.WriteInt64(4, field_names[0], CurrTimestamp);
      }
      if (hasIsShowRank) {
        output.WriteBool(5, field_names[2], IsShowRank);
      }
      if (hasIsShowOnlinePlayer) {
        output.WriteBool(6, field_names[1], IsShowOnlinePlayer);
      }
      if (hasOnsaleType) {
        output.WriteInt32(7, field_names[7], OnsaleType);
      }
      if (hasOnsaleBowIndex) {
        output.WriteInt32(8, field_names[5], OnsaleBowIndex);
      }
      if (hasOnsaleTime) {
        output.WriteInt64(9, field_names[6], OnsaleTime);
      }
      // An empty list writes nothing, so an empty maps list and an absent one look the same on the
      // wire.
      if (maps_.Count > 0) {
        output.WriteMessageArray(10, field_names[3], maps_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; the first computation caches the total here and
    /// nothing resets it.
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

      // Sums the encoded size of each set field with its tag, then each map element and the
      // unknown fields. For example, with only status (a 4-byte body) and old_user set, status
      // costs 1 tag + 1 length + 4 = 6 bytes and old_user costs 1 + 1 = 2, for a total of 8.
      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Status);
      }
      if (hasOldUser) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, OldUser);
      }
      if (hasPlayer) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Player);
      }
      if (hasCurrTimestamp) {
        size += pb::CodedOutputStream.ComputeInt64Size(4, CurrTimestamp);
      }
      if (hasIsShowRank) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, IsShowRank);
      }
      if (hasIsShowOnlinePlayer) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, IsShowOnlinePlayer);
      }
      if (hasOnsaleType) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, OnsaleType);
      }
      if (hasOnsaleBowIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, OnsaleBowIndex);
      }
      if (hasOnsaleTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(9, OnsaleTime);
      }
      foreach (global::zenradex.CCMap element in MapsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCLoginResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Freezes the maps list so that a sealed message cannot grow. It runs once for the default
    /// instance and again each time a builder hands out a private result.
    /// </summary>
    private CCLoginResponse MakeReadOnly() {
      maps_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCLoginResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCLoginResponse, Builder> {
      /// <summary>
      /// True while result may be shared with the default instance, a prototype or an already built
      /// message; while true, result must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private CCLoginResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCLoginResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Every mutator calls this first. If result is shared, it is swapped for a new empty message
      /// and the old one is merged in. The inner MergeFrom calls this method again, but the flag is
      /// already false, so there is no recursion; merging from the default instance returns at
      /// once.
      /// </summary>
      private CCLoginResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCLoginResponse original = result;
          result = new CCLoginResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCLoginResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared empty message instead of clearing fields in place, so a message
      /// already built from this builder is untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private result is copied through MergeFrom
      /// so that the two builders never change one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCLoginResponse.Descriptor; }
      }

      public override CCLoginResponse DefaultInstanceForType {
        get { return global::zenradex.CCLoginResponse.DefaultInstance; }
      }

      /// <summary>
      /// Seals and returns the result without checking IsInitialized. Because the flag is now set,
      /// the next change through this builder copies first, so the returned message stays fixed;
      /// calling this twice with no change in between returns the same instance.
      /// </summary>
      public override CCLoginResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCLoginResponse) {
          return MergeFrom((CCLoginResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Sub-messages are merged through MergeStatus and MergePlayer, set scalars overwrite ours,
      /// and maps are appended. For example, ours with maps [A] and OldUser false merged with
      /// other's maps [B] and OldUser true gives maps [A, B] and OldUser true. The reference check
      /// skips the empty instance.
      /// </summary>
      public override Builder MergeFrom(CCLoginResponse other) {
        if (other == global::zenradex.CCLoginResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          MergeStatus(other.Status);
        }
        if (other.HasOldUser) {
          OldUser = other.OldUser;
        }
        if (other.HasPlayer) {
          MergePlayer(other.Player);
        }
        if (other.HasCurrTimestamp) {
          CurrTimestamp = other.CurrTimestamp;
        }
        if (other.HasIsShowRank) {
          IsShowRank = other.IsShowRank;
        }
        if (other.HasIsShowOnlinePlayer) {
          IsShowOnlinePlayer = other.IsShowOnlinePlayer;
        }
        if (other.HasOnsaleType) {
          OnsaleType = other.OnsaleType;
        }
        if (other.HasOnsaleBowIndex) {
          OnsaleBowIndex = other.OnsaleBowIndex;
        }
        if (other.HasOnsaleTime) {
          OnsaleTime = other.OnsaleTime;
        }
        // Adds straight to result.maps_, which PrepareBuilder above has made a private, unfrozen
        // copy.
        if (other.maps_.Count != 0) {
          result.maps_.Add(other.maps_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, writing straight into
      /// result. A repeated scalar keeps its last value, a repeated sub-message merges, and map
      /// entries append.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is resolved by binary search in the sorted names.
          // For example, "player" is found at index 8 and becomes tag 26; a name not in the array
          // goes to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCLoginResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCLoginResponseFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created only on the first unknown field and is seeded
              // with the unknown fields already held, so those are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag still present after the name lookup is invalid input and aborts the parse
            // with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside an outer
              // message; unknown fields gathered so far are stored before returning.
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
            // The sub-builder is seeded with the current status, so a second status in the stream
            // merges into the first instead of replacing it; where both set a field, the later
            // value wins.
            case 10: {
              global::zenradex.CCStatus.Builder subBuilder = global::zenradex.CCStatus.CreateBuilder();
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Status = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // ReadBool fills the field by reference and returns whether it read a value, and
              // that result becomes the has-flag.
              result.hasOldUser = input.ReadBool(ref result.oldUser_);
              break;
            }
            case 26: {
              global::zenradex.CCPlayer.Builder subBuilder = global::zenradex.CCPlayer.CreateBuilder();
              if (result.hasPlayer) {
                subBuilder.MergeFrom(Player);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Player = subBuilder.BuildPartial();
              break;
            }
            case 32: {
              result.hasCurrTimestamp = input.ReadInt64(ref result.currTimestamp_);
              break;
            }
            case 40: {
              result.hasIsShowRank = input.ReadBool(ref result.isShowRank_);
              break;
            }
            case 48: {
              result.hasIsShowOnlinePlayer = input.ReadBool(ref result.isShowOnlinePlayer_);
              break;
            }
            case 56: {
              result.hasOnsaleType = input.ReadInt32(ref result.onsaleType_);
              break;
            }
            case 64: {
              result.hasOnsaleBowIndex = input.ReadInt32(ref result.onsaleBowIndex_);
              break;
            }
            case 72: {
              result.hasOnsaleTime = input.ReadInt64(ref result.onsaleTime_);
              break;
            }
            case 82: {
              // Each occurrence parses one map, using the empty CCMap as prototype, and appends
              // it.
              input.ReadMessageArray(tag, field_name, result.maps_, global::zenradex.CCMap.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are replaced only if some were met, so a stream without any leaves the
        // existing set as it was.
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
      /// Replaces the status outright, unlike MergeStatus; a null value throws before anything
      /// changes.
      /// </summary>
      public Builder SetStatus(global::zenradex.CCStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      /// <summary>
      /// If a real status is already held, the argument is merged into a copy of it. Otherwise the
      /// argument is stored as given, with no copy made.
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

      public bool OldUser {
        get { return result.OldUser; }
        set { SetOldUser(value); }
      }
      public Builder SetOldUser(bool value) {
        PrepareBuilder();
        result.hasOldUser = true;
        result.oldUser_ = value;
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

      public long CurrTimestamp {
        get { return result.CurrTimestamp; }
        set { SetCurrTimestamp(value); }
      }
      public Builder SetCurrTimestamp(long value) {
        PrepareBuilder();
        result.hasCurrTimestamp = true;
        result.currTimestamp_ = value;
        return this;
      }

      public bool IsShowRank {
        get { return result.IsShowRank; }
        set { SetIsShowRank(value); }
      }
      public Builder SetIsShowRank(bool value) {
        PrepareBuilder();
        result.hasIsShowRank = true;
        result.isShowRank_ = value;
        return this;
      }

      public bool IsShowOnlinePlayer {
        get { return result.IsShowOnlinePlayer; }
        set { SetIsShowOnlinePlayer(value); }
      }
      public Builder SetIsShowOnlinePlayer(bool value) {
        PrepareBuilder();
        result.hasIsShowOnlinePlayer = true;
        result.isShowOnlinePlayer_ = value;
        return this;
      }

      public int OnsaleType {
        get { return result.OnsaleType; }
        set { SetOnsaleType(value); }
      }
      public Builder SetOnsaleType(int value) {
        PrepareBuilder();
        result.hasOnsaleType = true;
        result.onsaleType_ = value;
        return this;
      }

      public int OnsaleBowIndex {
        get { return result.OnsaleBowIndex; }
        set { SetOnsaleBowIndex(value); }
      }
      public Builder SetOnsaleBowIndex(int value) {
        PrepareBuilder();
        result.hasOnsaleBowIndex = true;
        result.onsaleBowIndex_ = value;
        return this;
      }

      public long OnsaleTime {
        get { return result.OnsaleTime; }
        set { SetOnsaleTime(value); }
      }
      public Builder SetOnsaleTime(long value) {
        PrepareBuilder();
        result.hasOnsaleTime = true;
        result.onsaleTime_ = value;
        return this;
      }

      /// <summary>
      /// Appends one map to the private copy made by PrepareBuilder, so messages built earlier keep
      /// their lists; a null value throws.
      /// </summary>
      public Builder AddMaps(global::zenradex.CCMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.maps_.Add(value);
        return this;
      }
    }
    /// <summary>
    /// Reads Archery.Descriptor only so that the Archery type is initialized before this type's
    /// descriptor members are used; the comparison result is discarded.
    /// </summary>
    static CCLoginResponse() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
