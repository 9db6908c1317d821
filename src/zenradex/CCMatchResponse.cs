/*
 * Defines a protocol-buffer message with ten fields and its builder. The fields are a required
 * nested status; nested player records for the opponent and the requester; a nested round state
 * and two nested score arrays; and scalar flags and counters. Each field keeps a presence flag.
 * Unset nested fields read as their type's default instance, never as null. IsInitialized checks
 * the required status and the nested messages that are present. The parser and the Merge methods
 * combine nested messages field by field instead of replacing them, while scalars are simply
 * overwritten. Builders copy a shared message only on their first change.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCMatchResponse : pb::GeneratedMessage<CCMatchResponse, CCMatchResponse.Builder> {
    private CCMatchResponse() { }
    private static readonly CCMatchResponse defaultInstance = new CCMatchResponse().MakeReadOnly();
    /// <summary>
    /// Names are sorted for the ordinal binary search, and tags sit at the same indexes. A tag is
    /// field number times 8 plus wire type: status 1*8+2 = 10, self_info 3*8+2 = 26, is_first 4*8+0
    /// = 32, is_new_game 10*8+0 = 80.
    /// </summary>
    private static readonly string[] _cCMatchResponseFieldNames = new string[] { "contest_type", "is_first", "is_new_game", "opponent_info", "round", "round_state", "score_a", "score_b", "self_info", "status" };
    private static readonly uint[] _cCMatchResponseFieldTags = new uint[] { 40, 32, 80, 18, 48, 58, 66, 74, 26, 10 };

    public static CCMatchResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCMatchResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCMatchResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCMatchResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCMatchResponse, CCMatchResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCMatchResponse__FieldAccessorTable; }
    }

    private bool hasStatus;
    /// <summary>
    /// Null until set. The Status getter returns CCStatus.DefaultInstance in that case, so callers
    /// never see null.
    /// </summary>
    private global::zenradex.CCStatus status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::zenradex.CCStatus Status {
      get { return status_ ?? global::zenradex.CCStatus.DefaultInstance; }
    }

    private bool hasOpponentInfo;
    /// <summary>
    /// The opponent and self records share the CCPlayer type and differ only in field number, 2 and
    /// 3.
    /// </summary>
    private global::zenradex.CCPlayer opponentInfo_;
    public bool HasOpponentInfo {
      get { return hasOpponentInfo; }
    }
    public global::zenradex.CCPlayer OpponentInfo {
      get { return opponentInfo_ ?? global::zenradex.CCPlayer.DefaultInstance; }
    }

    private bool hasSelfInfo;
    private global::zenradex.CCPlayer selfInfo_;
    public bool HasSelfInfo {
      get { return hasSelfInfo; }
    }
    public global::zenradex.CCPlayer SelfInfo {
      get { return selfInfo_ ?? global::zenradex.CCPlayer.DefaultInstance; }
    }

    private bool hasIsFirst;
    /// <summary>
    /// False by default. HasIsFirst is what tells an explicit false apart from an unset flag.
    /// </summary>
    private bool isFirst_;
    public bool HasIsFirst {
      get { return hasIsFirst; }
    }
    public bool IsFirst {
      get { return isFirst_; }
    }

    private bool hasContestType;
    private int contestType_;
    public bool HasContestType {
      get { return hasContestType; }
    }
    public int ContestType {
      get { return contestType_; }
    }

    private bool hasRound;
    private int round_;
    public bool HasRound {
      get { return hasRound; }
    }
    public int Round {
      get { return round_; }
    }

    private bool hasRoundState;
    /// <summary>
    /// Null until set. The getter falls back to CCGameData.DefaultInstance.
    /// </summary>
    private global::zenradex.CCGameData roundState_;
    public bool HasRoundState {
      get { return hasRoundState; }
    }
    public global::zenradex.CCGameData RoundState {
      get { return roundState_ ?? global::zenradex.CCGameData.DefaultInstance; }
    }

    private bool hasScoreA;
    /// <summary>
    /// score_a and score_b share the CCScoreArray type and are fields 8 and 9. Each has its own
    /// presence flag.
    /// </summary>
    private global::zenradex.CCScoreArray scoreA_;
    public bool HasScoreA {
      get { return hasScoreA; }
    }
    public global::zenradex.CCScoreArray ScoreA {
      get { return scoreA_ ?? global::zenradex.CCScoreArray.DefaultInstance; }
    }

    private bool hasScoreB;
    private global::zenradex.CCScoreArray scoreB_;
    public bool HasScoreB {
      get { return hasScoreB; }
    }
    public global::zenradex.CCScoreArray ScoreB {
      get { return scoreB_ ?? global::zenradex.CCScoreArray.DefaultInstance; }
    }

    private bool hasIsNewGame;
    private bool isNewGame_;
    public bool HasIsNewGame {
      get { return hasIsNewGame; }
    }
    public bool IsNewGame {
      get { return isNewGame_; }
    }

    /// <summary>
    /// Status must be present and itself initialized. opponent_info, self_info, score_a and score_b
    /// are checked only when present. round_state and the scalar fields are not consulted.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStatus) return false;
        if (!Status.IsInitialized) return false;
        if (HasOpponentInfo) {
          if (!OpponentInfo.IsInitialized) return false;
        }
        if (HasSelfInfo) {
          if (!SelfInfo.IsInitialized) return false;
        }
        if (HasScoreA) {
          if (!ScoreA.IsInitialized) return false;
        }
        if (HasScoreB) {
          if (!ScoreB.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing.
      int size = SerializedSize;
      string[] field_names = _cCMatchResponseFieldNames;
      // Fields are written in field-number order 1 to 10. Each name is looked up by its
      // alphabetical index, so status is index 9 and opponent_info index 3.
      if (hasStatus) {
        output.WriteMessage(1, field_names[9], Status);
      }
      if (hasOpponentInfo) {
        output.WriteMessage(2, field_names[3], OpponentInfo);
      }
      if (hasSelfInfo) {
        output.WriteMessage(3, field_names[8], SelfInfo);
      }
      if (hasIsFirst) {
        output.WriteBool(4, field_names[1], IsFirst);
      }
      if (hasContestType) {
        output.WriteInt32(5, field_names[0], ContestType);
      }
      if (hasRound) {
        output.WriteInt32(6, field_names[4], Round);
      }
      if (hasRoundState) {
        output.WriteMessage(7, field_names[5], RoundState);
      }
      if (hasScoreA) {
        output.WriteMessage(8, field_names[6], ScoreA);
      }
      if (hasScoreB) {
        output.WriteMessage(9, field_names[7], ScoreB);
      }
      if (hasIsNewGame) {
        output.WriteBool(10, field_names[2], IsNewGame);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed. Once filled, the cache is kept for the life of the message.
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
    /// Each nested message costs tag + length varint + its own size, so a 5-byte status costs 1 + 1
    /// + 5 = 7. is_first true costs 1 + 1 = 2, and round 3 costs 1 + 1 = 2. Together those give 11
    /// bytes plus unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Status);
      }
      if (hasOpponentInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, OpponentInfo);
      }
      if (hasSelfInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, SelfInfo);
      }
      if (hasIsFirst) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, IsFirst);
      }
      if (hasContestType) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ContestType);
      }
      if (hasRound) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Round);
      }
      if (hasRoundState) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, RoundState);
      }
      if (hasScoreA) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, ScoreA);
      }
      if (hasScoreB) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, ScoreB);
      }
      if (hasIsNewGame) {
        size += pb::CodedOutputStream.ComputeBoolSize(10, IsNewGame);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// A fresh builder is used, so absent fields stay unset and their getters return defaults.
    /// </summary>
    public static CCMatchResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCMatchResponse MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCMatchResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCMatchResponse, Builder> {
      /// <summary>
      /// Set while result is shared, that is, the default instance, a prototype or an already built
      /// message.
      /// </summary>
      private bool resultIsReadOnly;
      private CCMatchResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCMatchResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copies on the first change. The copy's flags start false, so the Merge methods used by
      /// MergeFrom store the original's nested messages by reference instead of rebuilding them.
      /// The flag is cleared before MergeFrom to stop PrepareBuilder from re-entering.
      /// </summary>
      private CCMatchResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCMatchResponse original = result;
          result = new CCMatchResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCMatchResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Copies a mutable result so the clone and this builder never write to one message. A
      /// read-only result is shared.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCMatchResponse.Descriptor; }
      }

      public override CCMatchResponse DefaultInstanceForType {
        get { return global::zenradex.CCMatchResponse.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result for this builder. Nested messages inside it are the same instances the
      /// builder held.
      /// </summary>
      public override CCMatchResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCMatchResponse) {
          return MergeFrom((CCMatchResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCMatchResponse other) {
        // The default instance holds no fields, so it is skipped by reference.
        if (other == global::zenradex.CCMatchResponse.DefaultInstance) return this;
        PrepareBuilder();
        // Nested fields set on other are merged into the current ones through the MergeX methods.
        // Scalars set on other overwrite.
        if (other.HasStatus) {
          MergeStatus(other.Status);
        }
        if (other.HasOpponentInfo) {
          MergeOpponentInfo(other.OpponentInfo);
        }
        if (other.HasSelfInfo) {
          MergeSelfInfo(other.SelfInfo);
        }
        if (other.HasIsFirst) {
          IsFirst = other.IsFirst;
        }
        if (other.HasContestType) {
          ContestType = other.ContestType;
        }
        if (other.HasRound) {
          Round = other.Round;
        }
        if (other.HasRoundState) {
          MergeRoundState(other.RoundState);
        }
        if (other.HasScoreA) {
          MergeScoreA(other.ScoreA);
        }
        if (other.HasScoreB) {
          MergeScoreB(other.ScoreB);
        }
        if (other.HasIsNewGame) {
          IsNewGame = other.IsNewGame;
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
          // A tag of 0 with a name means the field came by name. A name found in the table becomes
          // its numeric tag; anything else is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCMatchResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCMatchResponseFieldTags[field_ordinal];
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
              // An end-group tag closes this message when it is read inside a group, so the loop
              // returns after storing the unknown fields.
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
              // Starts the sub-builder from the current status when one is present. A status
              // repeated on the wire is therefore merged into the earlier one instead of replacing
              // it.
              global::zenradex.CCStatus.Builder subBuilder = global::zenradex.CCStatus.CreateBuilder();
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Status = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Same merge-on-repeat handling for the opponent record. The self record below uses
              // the same CCPlayer type under tag 26.
              global::zenradex.CCPlayer.Builder subBuilder = global::zenradex.CCPlayer.CreateBuilder();
              if (result.hasOpponentInfo) {
                subBuilder.MergeFrom(OpponentInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              OpponentInfo = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::zenradex.CCPlayer.Builder subBuilder = global::zenradex.CCPlayer.CreateBuilder();
              if (result.hasSelfInfo) {
                subBuilder.MergeFrom(SelfInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SelfInfo = subBuilder.BuildPartial();
              break;
            }
            case 32: {
              // The bool returned by each scalar read becomes the presence flag. A repeated scalar
              // keeps its last value.
              result.hasIsFirst = input.ReadBool(ref result.isFirst_);
              break;
            }
            case 40: {
              result.hasContestType = input.ReadInt32(ref result.contestType_);
              break;
            }
            case 48: {
              result.hasRound = input.ReadInt32(ref result.round_);
              break;
            }
            case 58: {
              // The round state, score_a and score_b cases follow the status pattern: they merge
              // into any existing value, then store the BuildPartial result.
              global::zenradex.CCGameData.Builder subBuilder = global::zenradex.CCGameData.CreateBuilder();
              if (result.hasRoundState) {
                subBuilder.MergeFrom(RoundState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RoundState = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::zenradex.CCScoreArray.Builder subBuilder = global::zenradex.CCScoreArray.CreateBuilder();
              if (result.hasScoreA) {
                subBuilder.MergeFrom(ScoreA);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScoreA = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::zenradex.CCScoreArray.Builder subBuilder = global::zenradex.CCScoreArray.CreateBuilder();
              if (result.hasScoreB) {
                subBuilder.MergeFrom(ScoreB);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScoreB = subBuilder.BuildPartial();
              break;
            }
            case 80: {
              result.hasIsNewGame = input.ReadBool(ref result.isNewGame_);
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
        // Replaces the status outright and stores the given instance itself. MergeStatus is the
        // call that combines with an existing one.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      public Builder MergeStatus(global::zenradex.CCStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only when a real status is already present. The existing message is the base, and
        // value is merged into it through a CCStatus builder. When the field is unset or holds the
        // default instance, value itself is stored without a copy.
        if (result.hasStatus &&
            result.status_ != global::zenradex.CCStatus.DefaultInstance) {
            result.status_ = global::zenradex.CCStatus.CreateBuilder(result.status_).MergeFrom(value).BuildPartial();
        } else {
          result.status_ = value;
        }
        result.hasStatus = true;
        return this;
      }

      public global::zenradex.CCPlayer OpponentInfo {
        get { return result.OpponentInfo; }
        set { SetOpponentInfo(value); }
      }
      public Builder SetOpponentInfo(global::zenradex.CCPlayer value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOpponentInfo = true;
        result.opponentInfo_ = value;
        return this;
      }
      public Builder MergeOpponentInfo(global::zenradex.CCPlayer value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same merge rule as status: build on the existing opponent record when one is set,
        // otherwise store value directly.
        if (result.hasOpponentInfo &&
            result.opponentInfo_ != global::zenradex.CCPlayer.DefaultInstance) {
            result.opponentInfo_ = global::zenradex.CCPlayer.CreateBuilder(result.opponentInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.opponentInfo_ = value;
        }
        result.hasOpponentInfo = true;
        return this;
      }

      public global::zenradex.CCPlayer SelfInfo {
        get { return result.SelfInfo; }
        set { SetSelfInfo(value); }
      }
      public Builder SetSelfInfo(global::zenradex.CCPlayer value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSelfInfo = true;
        result.selfInfo_ = value;
        return this;
      }
      public Builder MergeSelfInfo(global::zenradex.CCPlayer value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The self record merges the same way as the opponent record, through its own flag and
        // field.
        if (result.hasSelfInfo &&
            result.selfInfo_ != global::zenradex.CCPlayer.DefaultInstance) {
            result.selfInfo_ = global::zenradex.CCPlayer.CreateBuilder(result.selfInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.selfInfo_ = value;
        }
        result.hasSelfInfo = true;
        return this;
      }

      public bool IsFirst {
        get { return result.IsFirst; }
        set { SetIsFirst(value); }
      }
      /// <summary>
      /// Setting false still marks the field present, so it is written as 2 bytes.
      /// </summary>
      public Builder SetIsFirst(bool value) {
        PrepareBuilder();
        result.hasIsFirst = true;
        result.isFirst_ = value;
        return this;
      }

      public int ContestType {
        get { return result.ContestType; }
        set { SetContestType(value); }
      }
      public Builder SetContestType(int value) {
        PrepareBuilder();
        result.hasContestType = true;
        result.contestType_ = value;
        return this;
      }

      public int Round {
        get { return result.Round; }
        set { SetRound(value); }
      }
      /// <summary>
      /// Any int32 is stored. A negative round would take 10 value bytes when written.
      /// </summary>
      public Builder SetRound(int value) {
        PrepareBuilder();
        result.hasRound = true;
        result.round_ = value;
        return this;
      }

      public global::zenradex.CCGameData RoundState {
        get { return result.RoundState; }
        set { SetRoundState(value); }
      }
      public Builder SetRoundState(global::zenradex.CCGameData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRoundState = true;
        result.roundState_ = value;
        return this;
      }
      public Builder MergeRoundState(global::zenradex.CCGameData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges into an existing non-default round state; otherwise value is stored directly.
        if (result.hasRoundState &&
            result.roundState_ != global::zenradex.CCGameData.DefaultInstance) {
            result.roundState_ = global::zenradex.CCGameData.CreateBuilder(result.roundState_).MergeFrom(value).BuildPartial();
        } else {
          result.roundState_ = value;
        }
        result.hasRoundState = true;
        return this;
      }

      public global::zenradex.CCScoreArray ScoreA {
        get { return result.ScoreA; }
        set { SetScoreA(value); }
      }
      public Builder SetScoreA(global::zenradex.CCScoreArray value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScoreA = true;
        result.scoreA_ = value;
        return this;
      }
      /// <summary>
      /// score_a merges into an existing non-default array through a CCScoreArray builder, or
      /// stores value when there is nothing to merge into.
      /// </summary>
      public Builder MergeScoreA(global::zenradex.CCScoreArray value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScoreA &&
            result.scoreA_ != global::zenradex.CCScoreArray.DefaultInstance) {
            result.scoreA_ = global::zenradex.CCScoreArray.CreateBuilder(result.scoreA_).MergeFrom(value).BuildPartial();
        } else {
          result.scoreA_ = value;
        }
        result.hasScoreA = true;
        return this;
      }

      public global::zenradex.CCScoreArray ScoreB {
        get { return result.ScoreB; }
        set { SetScoreB(value); }
      }
      public Builder SetScoreB(global::zenradex.CCScoreArray value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScoreB = true;
        result.scoreB_ = value;
        return this;
      }
      /// <summary>
      /// Same rule as score_a, applied to field 9 alone. The two score arrays never affect each
      /// other.
      /// </summary>
      public Builder MergeScoreB(global::zenradex.CCScoreArray value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScoreB &&
            result.scoreB_ != global::zenradex.CCScoreArray.DefaultInstance) {
            result.scoreB_ = global::zenradex.CCScoreArray.CreateBuilder(result.scoreB_).MergeFrom(value).BuildPartial();
        } else {
          result.scoreB_ = value;
        }
        result.hasScoreB = true;
        return this;
      }

      public bool IsNewGame {
        get { return result.IsNewGame; }
        set { SetIsNewGame(value); }
      }
      /// <summary>
      /// An explicit false is kept as a present field, separate from an unset one.
      /// </summary>
      public Builder SetIsNewGame(bool value) {
        PrepareBuilder();
        result.hasIsNewGame = true;
        result.isNewGame_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor makes that type initialize first. The result of the comparison is
    /// unused.
    /// </summary>
    static CCMatchResponse() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
