/*
 * Holds one immutable map message of six optional int and bool fields, of which only map_id is
 * required, and converts it to and from the protocol buffer wire format. Each field keeps a value
 * and a has-flag, and writing, sizing and merging touch only flagged fields. The nested Builder
 * copies a shared read-only message on its first change and seals it in BuildPartial. It parses
 * streams by dispatching on wire tags and keeps unrecognised fields as unknown fields.
 * CCLoginResponse holds a list of these messages and checks each one for completeness.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCMap : pb::GeneratedMessage<CCMap, CCMap.Builder> {
    private CCMap() { }
    /// <summary>
    /// Shared empty message that every new builder starts from; it is copied only when a builder
    /// first changes something.
    /// </summary>
    private static readonly CCMap defaultInstance = new CCMap().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order for the binary search in the stream MergeFrom.
    /// WriteTo and the parser use positions in this array, so a new name must go in sorted order
    /// and the indexes that use it must be shifted.
    /// </summary>
    private static readonly string[] _cCMapFieldNames = new string[] { "bulleye_enabled", "distance", "entry_fee", "map_id", "online_player_count", "reward" };
    /// <summary>
    /// Tags run parallel to the names. Every field here is a varint, so each tag is its field
    /// number shifted left three bits: map_id is field 1, so 8; reward is field 3, so 24;
    /// bulleye_enabled is field 6, so 48.
    /// </summary>
    private static readonly uint[] _cCMapFieldTags = new uint[] { 48, 40, 16, 8, 32, 24 };

    public static CCMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCMap, CCMap.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCMap__FieldAccessorTable; }
    }

    private bool hasMapId;
    private int mapId_;
    public bool HasMapId {
      get { return hasMapId; }
    }
    public int MapId {
      get { return mapId_; }
    }

    private bool hasEntryFee;
    private int entryFee_;
    public bool HasEntryFee {
      get { return hasEntryFee; }
    }
    public int EntryFee {
      get { return entryFee_; }
    }

    private bool hasReward;
    private int reward_;
    public bool HasReward {
      get { return hasReward; }
    }
    public int Reward {
      get { return reward_; }
    }

    private bool hasOnlinePlayerCount;
    private int onlinePlayerCount_;
    public bool HasOnlinePlayerCount {
      get { return hasOnlinePlayerCount; }
    }
    public int OnlinePlayerCount {
      get { return onlinePlayerCount_; }
    }

    private bool hasDistance;
    private int distance_;
    public bool HasDistance {
      get { return hasDistance; }
    }
    public int Distance {
      get { return distance_; }
    }

    private bool hasBulleyeEnabled;
    private bool bulleyeEnabled_;
    public bool HasBulleyeEnabled {
      get { return hasBulleyeEnabled; }
    }
    public bool BulleyeEnabled {
      get { return bulleyeEnabled_; }
    }

    /// <summary>
    /// Only map_id is required, so a map with every other field set but no map_id fails here. It
    /// also makes CCLoginResponse.IsInitialized fail for any response that holds that map.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasMapId) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in ascending field number, each with its number and with its name taken by
    /// position from the sorted array (map_id is index 3), then writes the unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCMapFieldNames;
      if (hasMapId) {
        output.WriteInt32(1, field_names[3], MapId);
      }
      if (hasEntryFee) {
        output.WriteInt32(2, field_names[2], EntryFee);
      }
      if (hasReward) {
        output.WriteInt32(3, field_names[5], Reward);
      }
      if (hasOnlinePlayerCount) {
        output.WriteInt32(4, field_names[4], OnlinePlayerCount);
      }
      if (hasDistance) {
        output.WriteInt32(5, field_names[1], Distance);
      }
      if (hasBulleyeEnabled) {
        output.WriteBool(6, field_names[0], BulleyeEnabled);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; the first computation caches the total and nothing resets it.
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

      // Each set field costs its one-byte tag plus its varint. For example, map_id = 5 costs 1 + 1
      // = 2 bytes and map_id = 300 costs 1 + 2 = 3. A negative int32 is encoded in 10 bytes, so
      // EntryFee = -1 costs 11.
      size = 0;
      if (hasMapId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, MapId);
      }
      if (hasEntryFee) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, EntryFee);
      }
      if (hasReward) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Reward);
      }
      if (hasOnlinePlayerCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, OnlinePlayerCount);
      }
      if (hasDistance) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, Distance);
      }
      if (hasBulleyeEnabled) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, BulleyeEnabled);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Parses a whole message from bytes through a fresh builder and hands it to BuildParsed.
    /// </summary>
    public static CCMap ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the message unchanged because it has no list to freeze; once sealed, it changes only
    /// through a builder, which copies it first.
    /// </summary>
    private CCMap MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCMap prototype) {
      // The new builder shares the prototype and copies it only on its first change.
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCMap, Builder> {
      /// <summary>
      /// True while result may be shared with the default instance, a prototype or a built message,
      /// in which case it must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private CCMap result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Mutators call this first. A shared result is replaced by a new empty message with the old
      /// values merged in. The nested MergeFrom call finds the flag already false and does not copy
      /// again; merging the default instance returns at once.
      /// </summary>
      private CCMap PrepareBuilder() {
        if (resultIsReadOnly) {
          CCMap original = result;
          result = new CCMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared empty message rather than clearing in place, so a message
      /// already built stays untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again, while a private one is copied so that the two builders
      /// never edit one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCMap.Descriptor; }
      }

      public override CCMap DefaultInstanceForType {
        get { return global::zenradex.CCMap.DefaultInstance; }
      }

      /// <summary>
      /// Seals the result without checking IsInitialized; setting the flag makes the next change
      /// copy first, so the returned message stays fixed.
      /// </summary>
      public override CCMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCMap) {
          return MergeFrom((CCMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Every field here is a scalar, so each set field of other overwrites ours. For example,
      /// ours {map_id 1, reward 10} merged with other {reward 20, distance 5} gives {map_id 1,
      /// reward 20, distance 5}. The empty instance is skipped by reference.
      /// </summary>
      public override Builder MergeFrom(CCMap other) {
        if (other == global::zenradex.CCMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMapId) {
          MapId = other.MapId;
        }
        if (other.HasEntryFee) {
          EntryFee = other.EntryFee;
        }
        if (other.HasReward) {
          Reward = other.Reward;
        }
        if (other.HasOnlinePlayerCount) {
          OnlinePlayerCount = other.OnlinePlayerCount;
        }
        if (other.HasDistance) {
          Distance = other.Distance;
        }
        if (other.HasBulleyeEnabled) {
          BulleyeEnabled = other.BulleyeEnabled;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, writing into result; a field
      /// seen twice keeps the later value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is mapped through the sorted names. For example,
          // "reward" is found at index 5 and becomes tag 24; an unlisted name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCMapFieldTags[field_ordinal];
            else {
              // Created only on the first unknown field and seeded with those already held, so
              // earlier unknown fields survive.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag left after the lookup is invalid and aborts the parse with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends this message when it is read as a group inside an outer message, storing any
              // unknown fields first.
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
            case 8: {
              // ReadInt32 fills the field by reference and returns whether a value was read, which
              // becomes the has-flag.
              result.hasMapId = input.ReadInt32(ref result.mapId_);
              break;
            }
            case 16: {
              result.hasEntryFee = input.ReadInt32(ref result.entryFee_);
              break;
            }
            case 24: {
              result.hasReward = input.ReadInt32(ref result.reward_);
              break;
            }
            case 32: {
              result.hasOnlinePlayerCount = input.ReadInt32(ref result.onlinePlayerCount_);
              break;
            }
            case 40: {
              result.hasDistance = input.ReadInt32(ref result.distance_);
              break;
            }
            case 48: {
              result.hasBulleyeEnabled = input.ReadBool(ref result.bulleyeEnabled_);
              break;
            }
          }
        }

        // The unknown set is replaced only if unknown fields were met.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public int MapId {
        get { return result.MapId; }
        set { SetMapId(value); }
      }
      /// <summary>
      /// Any int is accepted with no range check, including negatives and zero; zero still counts
      /// as set, so HasMapId becomes true.
      /// </summary>
      public Builder SetMapId(int value) {
        PrepareBuilder();
        result.hasMapId = true;
        result.mapId_ = value;
        return this;
      }

      public int EntryFee {
        get { return result.EntryFee; }
        set { SetEntryFee(value); }
      }
      public Builder SetEntryFee(int value) {
        PrepareBuilder();
        result.hasEntryFee = true;
        result.entryFee_ = value;
        return this;
      }

      public int Reward {
        get { return result.Reward; }
        set { SetReward(value); }
      }
      public Builder SetReward(int value) {
        PrepareBuilder();
        result.hasReward = true;
        result.reward_ = value;
        return this;
      }

      public int OnlinePlayerCount {
        get { return result.OnlinePlayerCount; }
        set { SetOnlinePlayerCount(value); }
      }
      public Builder SetOnlinePlayerCount(int value) {
        PrepareBuilder();
        result.hasOnlinePlayerCount = true;
        result.onlinePlayerCount_ = value;
        return this;
      }

      public int Distance {
        get { return result.Distance; }
        set { SetDistance(value); }
      }
      public Builder SetDistance(int value) {
        PrepareBuilder();
        result.hasDistance = true;
        result.distance_ = value;
        return this;
      }

      public bool BulleyeEnabled {
        get { return result.BulleyeEnabled; }
        set { SetBulleyeEnabled(value); }
      }
      public Builder SetBulleyeEnabled(bool value) {
        PrepareBuilder();
        result.hasBulleyeEnabled = true;
        result.bulleyeEnabled_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reads Archery.Descriptor only to make the Archery type initialize before this type's
    /// descriptor members are used; the comparison result is discarded.
    /// </summary>
    static CCMap() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
