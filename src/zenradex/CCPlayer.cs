/*
 * Defines an immutable Protocol Buffers message holding one player's record, with its mutable
 * Builder. Each field is read through a Has/value property pair. Every change goes through the
 * Builder, which shares an existing message until its first write and then copies it into a
 * private instance. Parsing runs ParseFrom → Builder.MergeFrom(stream), which maps each wire tag
 * to a field, and BuildPartial freezes the result. Writing reads the cached SerializedSize, then
 * writes only fields whose has-flag is set, in field-number order, followed by the preserved
 * unknown fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCPlayer : pb::GeneratedMessage<CCPlayer, CCPlayer.Builder> {
    private CCPlayer() { }
    /// <summary>
    /// Shared empty message: every has-flag is false, strings are "" and numbers are zero. New
    /// builders start from it, and MergeFrom(CCPlayer) returns at once when handed this exact
    /// reference.
    /// </summary>
    private static readonly CCPlayer defaultInstance = new CCPlayer().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order rather than field order because MergeFrom finds names with
    /// Array.BinarySearch. WriteTo indexes into this array by position, so reordering it breaks
    /// both. Entry i pairs with _cCPlayerFieldTags[i].
    /// </summary>
    private static readonly string[] _cCPlayerFieldNames = new string[] { "bow_index", "coin", "exp_total", "icon_index", "is_robot", "last_collect_time", "max_wins_streak", "ring_count", "tasks", "total_award", "total_game", "user_id", "user_name", "wins", "wins_streak" };
    /// <summary>
    /// Wire tags parallel to the names, each (field number &lt;&lt; 3) | wire type. For example,
    /// user_id is field 1 with length-delimited type 2, giving 10; coin is field 27 with varint
    /// type 0, giving 216; ring_count is field 29 with type 2, giving 234.
    /// </summary>
    private static readonly uint[] _cCPlayerFieldTags = new uint[] { 64, 216, 24, 56, 72, 80, 200, 234, 186, 168, 48, 10, 18, 40, 192 };

    public static CCPlayer DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCPlayer DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCPlayer ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both the descriptor and the accessor table are static members of Archery; this class only
    /// forwards them.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCPlayer__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCPlayer, CCPlayer.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCPlayer__FieldAccessorTable; }
    }

    /// <summary>
    /// The has-flag is kept apart from the value, so an explicitly set "" or 0 still counts as
    /// present and is written. An unset string reads as "" rather than null.
    /// </summary>
    private bool hasUserId;
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    private bool hasUserName;
    private string userName_ = "";
    public bool HasUserName {
      get { return hasUserName; }
    }
    public string UserName {
      get { return userName_; }
    }

    private bool hasExpTotal;
    private long expTotal_;
    public bool HasExpTotal {
      get { return hasExpTotal; }
    }
    public long ExpTotal {
      get { return expTotal_; }
    }

    private bool hasWins;
    private int wins_;
    public bool HasWins {
      get { return hasWins; }
    }
    public int Wins {
      get { return wins_; }
    }

    private bool hasTotalGame;
    private int totalGame_;
    public bool HasTotalGame {
      get { return hasTotalGame; }
    }
    public int TotalGame {
      get { return totalGame_; }
    }

    private bool hasIconIndex;
    private int iconIndex_;
    public bool HasIconIndex {
      get { return hasIconIndex; }
    }
    public int IconIndex {
      get { return iconIndex_; }
    }

    private bool hasBowIndex;
    private int bowIndex_;
    public bool HasBowIndex {
      get { return hasBowIndex; }
    }
    public int BowIndex {
      get { return bowIndex_; }
    }

    private bool hasIsRobot;
    private bool isRobot_;
    public bool HasIsRobot {
      get { return hasIsRobot; }
    }
    public bool IsRobot {
      get { return isRobot_; }
    }

    private bool hasLastCollectTime;
    private long lastCollectTime_;
    public bool HasLastCollectTime {
      get { return hasLastCollectTime; }
    }
    public long LastCollectTime {
      get { return lastCollectTime_; }
    }

    private bool hasTotalAward;
    private long totalAward_;
    public bool HasTotalAward {
      get { return hasTotalAward; }
    }
    public long TotalAward {
      get { return totalAward_; }
    }

    private bool hasTasks;
    private string tasks_ = "";
    public bool HasTasks {
      get { return hasTasks; }
    }
    public string Tasks {
      get { return tasks_; }
    }

    private bool hasWinsStreak;
    private int winsStreak_;
    public bool HasWinsStreak {
      get { return hasWinsStreak; }
    }
    public int WinsStreak {
      get { return winsStreak_; }
    }

    private bool hasMaxWinsStreak;
    private int maxWinsStreak_;
    public bool HasMaxWinsStreak {
      get { return hasMaxWinsStreak; }
    }
    public int MaxWinsStreak {
      get { return maxWinsStreak_; }
    }

    private bool hasCoin;
    private int coin_;
    public bool HasCoin {
      get { return hasCoin; }
    }
    public int Coin {
      get { return coin_; }
    }

    private bool hasRingCount;
    private string ringCount_ = "";
    public bool HasRingCount {
      get { return hasRingCount; }
    }
    public string RingCount {
      get { return ringCount_; }
    }

    /// <summary>
    /// user_id is the only required field. Any value, including "", satisfies it once its flag is
    /// set.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserId) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills memoizedSerializedSize before any field is written.
      int size = SerializedSize;
      // Names come from the sorted array by position (field_names[11] is "user_id") and are passed
      // beside the field number, so each write carries both the number and the proto name.
      string[] field_names = _cCPlayerFieldNames;
      if (hasUserId) {
        output.WriteString(1, field_names[11], UserId);
      }
      if (hasUserName) {
        output.WriteString(2, field_names[12], UserName);
      }
      if (hasExpTotal) {
        output.WriteInt64(3, field_names[2], ExpTotal);
      }
      if (hasWins) {
        output.WriteInt32(5, field_names[13], Wins);
      }
      if (hasTotalGame) {
        output.WriteInt32(6, field_names[10], TotalGame);
      }
      if (hasIconIndex) {
        output.WriteInt32(7, field_names[3], IconIndex);
      }
      if (hasBowIndex) {
        output.WriteInt32(8, field_names[0], BowIndex);
      }
      if (hasIsRobot) {
        output.WriteBool(9, field_names[4], IsRobot);
      }
      if (hasLastCollectTime) {
        output.WriteInt64(10, field_names[5], LastCollectTime);
      }
      if (hasTotalAward) {
        output.WriteInt64(21, field_names[9], TotalAward);
      }
      if (hasTasks) {
        output.WriteString(23, field_names[8], Tasks);
      }
      if (hasWinsStreak) {
        output.WriteInt32(24, field_names[14], WinsStreak);
      }
      if (hasMaxWinsStreak) {
        output.WriteInt32(25, field_names[6], MaxWinsStreak);
      }
      if (hasCoin) {
        output.WriteInt32(27, field_names[1], Coin);
      }
      if (hasRingCount) {
        output.WriteString(29, field_names[7], RingCount);
      }
      // Unknown fields captured during parsing are written last, so data under unrecognised tags
      // survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since a real size is never negative. The cache relies on field
    /// values not changing after the size is first read.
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
      // Rechecks the cache, so a direct call still returns the stored total.
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasUserName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, UserName);
      }
      if (hasExpTotal) {
        size += pb::CodedOutputStream.ComputeInt64Size(3, ExpTotal);
      }
      if (hasWins) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, Wins);
      }
      if (hasTotalGame) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, TotalGame);
      }
      if (hasIconIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, IconIndex);
      }
      if (hasBowIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, BowIndex);
      }
      if (hasIsRobot) {
        size += pb::CodedOutputStream.ComputeBoolSize(9, IsRobot);
      }
      if (hasLastCollectTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(10, LastCollectTime);
      }
      if (hasTotalAward) {
        size += pb::CodedOutputStream.ComputeInt64Size(21, TotalAward);
      }
      if (hasTasks) {
        size += pb::CodedOutputStream.ComputeStringSize(23, Tasks);
      }
      if (hasWinsStreak) {
        size += pb::CodedOutputStream.ComputeInt32Size(24, WinsStreak);
      }
      if (hasMaxWinsStreak) {
        size += pb::CodedOutputStream.ComputeInt32Size(25, MaxWinsStreak);
      }
      // Each present field adds its tag bytes plus its encoded value. For example, Coin set to 0
      // adds 3 bytes: 2 for tag 216, which is above 127 and so needs two varint bytes, and 1 for
      // the zero value.
      if (hasCoin) {
        size += pb::CodedOutputStream.ComputeInt32Size(27, Coin);
      }
      if (hasRingCount) {
        size += pb::CodedOutputStream.ComputeStringSize(29, RingCount);
      }
      // Unknown fields are counted as well, matching what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Parses a complete byte buffer by merging it into a fresh builder and finishing it with
    /// BuildParsed.
    /// </summary>
    public static CCPlayer ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Fields have no public setters and no mutable collections, so freezing needs no work and the
    /// same instance is returned.
    /// </summary>
    private CCPlayer MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCPlayer prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Mutable builder that stages values in a private CCPlayer and hands that same instance out on
    /// build.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCPlayer, Builder> {
      /// <summary>
      /// True while result may be shared with a built message or with DefaultInstance. In that
      /// state it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private CCPlayer result;

      /// <summary>
      /// Starts by sharing the default instance, so creating a builder allocates no message until
      /// the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype instead of copying it. This keeps ToBuilder cheap, and the prototype
      /// is never altered because PrepareBuilder copies it on the first write.
      /// </summary>
      internal Builder(CCPlayer cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step run by every setter and every MergeFrom. The flag is cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder itself; if the flag were still
      /// true, that call would copy again and recurse without end. When original is
      /// DefaultInstance, MergeFrom returns early and the new empty message stays as is.
      /// </summary>
      private CCPlayer PrepareBuilder() {
        if (resultIsReadOnly) {
          CCPlayer original = result;
          result = new CCPlayer();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Delegates to the current result, so it reports false until UserId has been set.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCPlayer MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values, including unknown fields, by pointing back at the shared default.
      /// Clearing in place would instead alter a message that was already built.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private, still-mutable one is copied, so the
      /// two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCPlayer.Descriptor; }
      }

      public override CCPlayer DefaultInstanceForType {
        get { return global::zenradex.CCPlayer.DefaultInstance; }
      }

      /// <summary>
      /// Freezes without checking IsInitialized, so the returned message may lack user_id. Setting
      /// the flag makes the next change copy first, so later edits never show up in the returned
      /// message.
      /// </summary>
      public override CCPlayer BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Another CCPlayer takes the field-by-field path below; any other message goes to the
      /// library's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCPlayer) {
          return MergeFrom((CCPlayer) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields flagged in other, overwriting this builder's values; fields absent
      /// there keep their current values. For example, merging {Wins=3} into {Wins=5, Coin=9}
      /// yields Wins=3, Coin=9.
      /// </summary>
      public override Builder MergeFrom(CCPlayer other) {
        // Reference check: the default has no set fields, so merging it would change nothing.
        if (other == global::zenradex.CCPlayer.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasUserName) {
          UserName = other.UserName;
        }
        if (other.HasExpTotal) {
          ExpTotal = other.ExpTotal;
        }
        if (other.HasWins) {
          Wins = other.Wins;
        }
        if (other.HasTotalGame) {
          TotalGame = other.TotalGame;
        }
        if (other.HasIconIndex) {
          IconIndex = other.IconIndex;
        }
        if (other.HasBowIndex) {
          BowIndex = other.BowIndex;
        }
        if (other.HasIsRobot) {
          IsRobot = other.IsRobot;
        }
        if (other.HasLastCollectTime) {
          LastCollectTime = other.LastCollectTime;
        }
        if (other.HasTotalAward) {
          TotalAward = other.TotalAward;
        }
        if (other.HasTasks) {
          Tasks = other.Tasks;
        }
        if (other.HasWinsStreak) {
          WinsStreak = other.WinsStreak;
        }
        if (other.HasMaxWinsStreak) {
          MaxWinsStreak = other.MaxWinsStreak;
        }
        if (other.HasCoin) {
          Coin = other.Coin;
        }
        if (other.HasRingCount) {
          RingCount = other.RingCount;
        }
        // Unknown fields from other are merged into the existing set, not swapped in for it.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports none left, storing each known field straight into
      /// result. A field that appears twice keeps the last value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when first needed, and seeded from the existing UnknownFields so earlier
        // entries are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name is
          // turned into its binary tag, so the switch below handles both kinds of input. For
          // example, "coin" is found at index 1 and becomes tag 216.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCPlayerFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCPlayerFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name missing from the table is kept as an unknown field, and the loop moves on
              // to the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is malformed and aborts with an exception. Fields already
            // read stay in the builder.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag (wire type 4) marks the end of this message when it is embedded
              // as a group. Parsing stops here and returns to the caller after saving unknown
              // fields.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognised tag is preserved as unknown data. This includes a known
              // field number arriving with an unexpected wire type, such as field 1 as a varint
              // (tag 8).
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString fills the field by reference, and its return value becomes the
              // has-flag.
              result.hasUserId = input.ReadString(ref result.userId_);
              break;
            }
            case 18: {
              result.hasUserName = input.ReadString(ref result.userName_);
              break;
            }
            case 24: {
              result.hasExpTotal = input.ReadInt64(ref result.expTotal_);
              break;
            }
            case 40: {
              result.hasWins = input.ReadInt32(ref result.wins_);
              break;
            }
            case 48: {
              result.hasTotalGame = input.ReadInt32(ref result.totalGame_);
              break;
            }
            case 56: {
              result.hasIconIndex = input.ReadInt32(ref result.iconIndex_);
              break;
            }
            case 64: {
              result.hasBowIndex = input.ReadInt32(ref result.bowIndex_);
              break;
            }
            case 72: {
              result.hasIsRobot = input.ReadBool(ref result.isRobot_);
              break;
            }
            case 80: {
              result.hasLastCollectTime = input.ReadInt64(ref result.lastCollectTime_);
              break;
            }
            // Field numbers jump from 10 to 21 here: 21 << 3 = 168 with varint type 0.
            case 168: {
              result.hasTotalAward = input.ReadInt64(ref result.totalAward_);
              break;
            }
            case 186: {
              result.hasTasks = input.ReadString(ref result.tasks_);
              break;
            }
            case 192: {
              result.hasWinsStreak = input.ReadInt32(ref result.winsStreak_);
              break;
            }
            case 200: {
              result.hasMaxWinsStreak = input.ReadInt32(ref result.maxWinsStreak_);
              break;
            }
            case 216: {
              result.hasCoin = input.ReadInt32(ref result.coin_);
              break;
            }
            case 234: {
              result.hasRingCount = input.ReadString(ref result.ringCount_);
              break;
            }
          }
        }

        // Stores the collected unknown fields once the stream ends. When none were seen, the
        // existing set is left untouched.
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
        // String setters reject null before touching result, so a failed call leaves the builder
        // unchanged. Numeric setters have no such check.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        // Must run before the writes below, so a shared message is copied rather than altered.
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public string UserName {
        get { return result.UserName; }
        set { SetUserName(value); }
      }
      public Builder SetUserName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserName = true;
        result.userName_ = value;
        return this;
      }

      public long ExpTotal {
        get { return result.ExpTotal; }
        set { SetExpTotal(value); }
      }
      public Builder SetExpTotal(long value) {
        PrepareBuilder();
        result.hasExpTotal = true;
        result.expTotal_ = value;
        return this;
      }

      public int Wins {
        get { return result.Wins; }
        set { SetWins(value); }
      }
      /// <summary>
      /// Any int is accepted. A negative value encodes as a ten-byte varint because int32 values
      /// are sign-extended on the wire.
      /// </summary>
      public Builder SetWins(int value) {
        PrepareBuilder();
        result.hasWins = true;
        result.wins_ = value;
        return this;
      }

      public int TotalGame {
        get { return result.TotalGame; }
        set { SetTotalGame(value); }
      }
      public Builder SetTotalGame(int value) {
        PrepareBuilder();
        result.hasTotalGame = true;
        result.totalGame_ = value;
        return this;
      }

      public int IconIndex {
        get { return result.IconIndex; }
        set { SetIconIndex(value); }
      }
      public Builder SetIconIndex(int value) {
        PrepareBuilder();
        result.hasIconIndex = true;
        result.iconIndex_ = value;
        return this;
      }

      public int BowIndex {
        get { return result.BowIndex; }
        set { SetBowIndex(value); }
      }
      public Builder SetBowIndex(int value) {
        PrepareBuilder();
        result.hasBowIndex = true;
        result.bowIndex_ = value;
        return this;
      }

      public bool IsRobot {
        get { return result.IsRobot; }
        set { SetIsRobot(value); }
      }
      public Builder SetIsRobot(bool value) {
        PrepareBuilder();
        result.hasIsRobot = true;
        result.isRobot_ = value;
        return this;
      }

      public long LastCollectTime {
        get { return result.LastCollectTime; }
        set { SetLastCollectTime(value); }
      }
      public Builder SetLastCollectTime(long value) {
        PrepareBuilder();
        result.hasLastCollectTime = true;
        result.lastCollectTime_ = value;
        return this;
      }

      public long TotalAward {
        get { return result.TotalAward; }
        set { SetTotalAward(value); }
      }
      public Builder SetTotalAward(long value) {
        PrepareBuilder();
        result.hasTotalAward = true;
        result.totalAward_ = value;
        return this;
      }

      public string Tasks {
        get { return result.Tasks; }
        set { SetTasks(value); }
      }
      public Builder SetTasks(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTasks = true;
        result.tasks_ = value;
        return this;
      }

      public int WinsStreak {
        get { return result.WinsStreak; }
        set { SetWinsStreak(value); }
      }
      public Builder SetWinsStreak(int value) {
        PrepareBuilder();
        result.hasWinsStreak = true;
        result.winsStreak_ = value;
        return this;
      }

      public int MaxWinsStreak {
        get { return result.MaxWinsStreak; }
        set { SetMaxWinsStreak(value); }
      }
      public Builder SetMaxWinsStreak(int value) {
        PrepareBuilder();
        result.hasMaxWinsStreak = true;
        result.maxWinsStreak_ = value;
        return this;
      }

      public int Coin {
        get { return result.Coin; }
        set { SetCoin(value); }
      }
      public Builder SetCoin(int value) {
        PrepareBuilder();
        result.hasCoin = true;
        result.coin_ = value;
        return this;
      }

      public string RingCount {
        get { return result.RingCount; }
        set { SetRingCount(value); }
      }
      /// <summary>
      /// RingCount is stored as a string, not a number, and travels under the length-delimited tag
      /// 234, so null is refused like the other string setters.
      /// </summary>
      public Builder SetRingCount(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRingCount = true;
        result.ringCount_ = value;
        return this;
      }
    }
    static CCPlayer() {
      // Touching Archery.Descriptor makes sure Archery's type initializer has run before CCPlayer
      // is used. The comparison itself only serves to reach that property.
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
