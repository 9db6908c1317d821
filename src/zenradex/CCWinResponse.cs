/*
 * Defines a protocol buffers message with six fields, plus its builder. These are a required int32
 * game_result (1), an optional nested CCPlayer player (2), optional int32 fields coin_add (3) and
 * expr_add (4), and two optional nested CCScoreArray messages score_a (5) and score_b (6). Each
 * field has its own presence flag, and WriteTo and CalcSerializedSize walk the fields in
 * field-number order, skipping absent ones. The builder keeps one `result`, copies it through
 * PrepareBuilder before the first change while it is shared, and marks it shared again in
 * BuildPartial. Parsing dispatches on wire tags: int32 fields are read directly and nested fields
 * through sub-builders, while unknown tags land in UnknownFields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCWinResponse : pb::GeneratedMessage<CCWinResponse, CCWinResponse.Builder> {
    private CCWinResponse() { }
    private static readonly CCWinResponse defaultInstance = new CCWinResponse().MakeReadOnly();
    /// <summary>
    /// Sorted by name for the binary search in MergeFrom, so indices do not follow field numbers:
    /// "coin_add" at index 0 is field 3, and "game_result" at index 2 is field 1.
    /// </summary>
    private static readonly string[] _cCWinResponseFieldNames = new string[] { "coin_add", "expr_add", "game_result", "player", "score_a", "score_b" };
    /// <summary>
    /// Matched to the names by index. 24 = (3 &lt;&lt; 3) | 0 for coin_add and 42 = (5 &lt;&lt; 3)
    /// | 2 for score_a: varint fields end in wire type 0, nested messages in 2.
    /// </summary>
    private static readonly uint[] _cCWinResponseFieldTags = new uint[] { 24, 32, 8, 18, 42, 50 };

    public static CCWinResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCWinResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCWinResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCWinResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCWinResponse, CCWinResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCWinResponse__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence flag and value are separate, so a game result of 0 that was set still counts as
    /// present and is written.
    /// </summary>
    private bool hasGameResult;
    private int gameResult_;
    public bool HasGameResult {
      get { return hasGameResult; }
    }
    public int GameResult {
      get { return gameResult_; }
    }

    private bool hasPlayer;
    /// <summary>
    /// Null until set; the Player getter substitutes CCPlayer.DefaultInstance so callers never see
    /// null.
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

    private bool hasScoreA;
    /// <summary>
    /// ScoreA and ScoreB share a type but have separate storage, flags and tags (42 and 50), so one
    /// never fills the other.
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

    /// <summary>
    /// Only game_result is required. Each nested message counts only when present, and then must be
    /// initialized itself.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasGameResult) return false;
        if (HasPlayer) {
          if (!Player.IsInitialized) return false;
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
      int size = SerializedSize;
      string[] field_names = _cCWinResponseFieldNames;
      // Fields go out in number order 1 to 6, each paired with its name from the sorted array;
      // field 1 uses field_names[2], "game_result".
      if (hasGameResult) {
        output.WriteInt32(1, field_names[2], GameResult);
      }
      if (hasPlayer) {
        // Nested messages are written as a length prefix followed by their own serialized bytes.
        output.WriteMessage(2, field_names[3], Player);
      }
      if (hasCoinAdd) {
        output.WriteInt32(3, field_names[0], CoinAdd);
      }
      if (hasExprAdd) {
        output.WriteInt32(4, field_names[1], ExprAdd);
      }
      if (hasScoreA) {
        output.WriteMessage(5, field_names[4], ScoreA);
      }
      if (hasScoreB) {
        output.WriteMessage(6, field_names[5], ScoreB);
      }
      // Unknown fields kept from parsing come last, so they survive a read and rewrite.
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
    /// Worked example: GameResult 1, CoinAdd 100, ExprAdd 300, no nested messages. Game result
    /// costs 1 + 1 and coin add 1 + 1, since 100 fits in seven bits. Expr add costs 1 + 2, since
    /// 300 needs two varint bytes, making 7 in total. Each present nested message adds its size
    /// plus a tag byte and its length bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGameResult) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, GameResult);
      }
      if (hasPlayer) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Player);
      }
      if (hasCoinAdd) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CoinAdd);
      }
      if (hasExprAdd) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ExprAdd);
      }
      if (hasScoreA) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, ScoreA);
      }
      if (hasScoreB) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, ScoreB);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CCWinResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; nothing is frozen here, so keeping a built message unchanged
    /// relies on the builder's resultIsReadOnly flag.
    /// </summary>
    private CCWinResponse MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCWinResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCWinResponse, Builder> {
      private bool resultIsReadOnly;
      private CCWinResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCWinResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write: a shared result is swapped for a fresh message and refilled through
      /// MergeFrom. The flag is cleared first, since MergeFrom calls back into PrepareBuilder.
      /// </summary>
      private CCWinResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCWinResponse original = result;
          result = new CCWinResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCWinResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default without allocating; messages already built from this
      /// builder keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can stay shared, because both builders copy before writing; a writable one
      /// is merged into a new builder instead.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCWinResponse.Descriptor; }
      }

      public override CCWinResponse DefaultInstanceForType {
        get { return global::zenradex.CCWinResponse.DefaultInstance; }
      }

      /// <summary>
      /// Returns without checking game_result; marking the result read-only makes any later setter
      /// copy first, leaving the returned message unchanged.
      /// </summary>
      public override CCWinResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCWinResponse) {
          return MergeFrom((CCWinResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Int fields present in `other` overwrite, and nested fields are merged through MergePlayer,
      /// MergeScoreA and MergeScoreB. Fields absent from `other` keep this builder's values.
      /// </summary>
      public override Builder MergeFrom(CCWinResponse other) {
        if (other == global::zenradex.CCWinResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGameResult) {
          GameResult = other.GameResult;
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
        if (other.HasScoreA) {
          MergeScoreA(other.ScoreA);
        }
        if (other.HasScoreB) {
          MergeScoreB(other.ScoreB);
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
            // A field given by name is mapped to its wire tag through the sorted array, e.g.
            // "score_b" at index 5 becomes tag 50. Names not found are stored as unknown fields.
            int field_ordinal = global::System.Array.BinarySearch(_cCWinResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCWinResponseFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Zero is not a valid wire tag, so an unnamed tag 0 ends the parse with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; collected unknown
              // fields are stored before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags this type does not know are kept rather than discarded; the unknown-field
              // builder is made on first use from the fields already held.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Int fields read more than once are overwritten, so the last occurrence in the
              // stream wins.
              result.hasGameResult = input.ReadInt32(ref result.gameResult_);
              break;
            }
            case 18: {
              // An existing player is merged into the sub-builder first, so repeated player fields
              // in the input combine rather than replace.
              global::zenradex.CCPlayer.Builder subBuilder = global::zenradex.CCPlayer.CreateBuilder();
              if (result.hasPlayer) {
                subBuilder.MergeFrom(Player);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial lets a nested player missing required fields through without
              // throwing; IsInitialized on this message still reports it.
              Player = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              result.hasCoinAdd = input.ReadInt32(ref result.coinAdd_);
              break;
            }
            case 32: {
              result.hasExprAdd = input.ReadInt32(ref result.exprAdd_);
              break;
            }
            case 42: {
              // Same merge-then-read pattern for score_a, so several score_a blocks in the stream
              // combine into one.
              global::zenradex.CCScoreArray.Builder subBuilder = global::zenradex.CCScoreArray.CreateBuilder();
              if (result.hasScoreA) {
                subBuilder.MergeFrom(ScoreA);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScoreA = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              // score_b uses its own flag and getter, keeping it apart from score_a even though
              // both are CCScoreArray.
              global::zenradex.CCScoreArray.Builder subBuilder = global::zenradex.CCScoreArray.CreateBuilder();
              if (result.hasScoreB) {
                subBuilder.MergeFrom(ScoreB);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScoreB = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // The collected unknown fields replace the builder's set once, after the loop ends
        // normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public int GameResult {
        get { return result.GameResult; }
        set { SetGameResult(value); }
      }
      /// <summary>
      /// Any int32 is accepted as the game result; no range check is made.
      /// </summary>
      public Builder SetGameResult(int value) {
        PrepareBuilder();
        result.hasGameResult = true;
        result.gameResult_ = value;
        return this;
      }

      public global::zenradex.CCPlayer Player {
        get { return result.Player; }
        set { SetPlayer(value); }
      }
      public Builder SetPlayer(global::zenradex.CCPlayer value) {
        // Null is rejected before PrepareBuilder, so a failed call makes no copy and leaves the
        // builder as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPlayer = true;
        result.player_ = value;
        return this;
      }
      /// <summary>
      /// With a non-default player already held, the two are combined through a new builder;
      /// otherwise `value` is stored as is. Either way the field is marked present.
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
      /// Stores any int32 and marks coin_add present, overwriting a previous value.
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
      /// Stores any int32 and marks expr_add present, overwriting a previous value.
      /// </summary>
      public Builder SetExprAdd(int value) {
        PrepareBuilder();
        result.hasExprAdd = true;
        result.exprAdd_ = value;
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
      /// Combines with an already held non-default score_a, or else stores `value` itself; score_a
      /// is marked present either way.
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
      /// Same rule as MergeScoreA, applied only to score_b's field and flag.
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
    }
    /// <summary>
    /// Reading Archery.Descriptor makes that type's static initialization run before this type's
    /// descriptor and accessor-table properties read its fields.
    /// </summary>
    static CCWinResponse() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
