/*
 * Defines an immutable turn-exchange response, plus a copy-on-write Builder. The message holds a
 * required CCStatus, an is_turn flag, a round number, a CCGameData block and two CCScoreArray
 * sub-messages. A Builder shares a read-only instance until its first write, when PrepareBuilder
 * copies it. Setters, the Merge methods and the MergeFrom overloads then change that copy until
 * BuildPartial marks it read-only again. The four sub-message fields are merged field by field
 * when both sides hold one, both in MergeFrom and for repeated occurrences in parsed input. The
 * bool and int fields are simply overwritten. Present fields are written in field-number order,
 * and the total size is cached.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCExchangeTurnResponse : pb::GeneratedMessage<CCExchangeTurnResponse, CCExchangeTurnResponse.Builder> {
    private CCExchangeTurnResponse() { }
    private static readonly CCExchangeTurnResponse defaultInstance = new CCExchangeTurnResponse().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally so MergeFrom can binary-search them. Each name pairs by index with the tag
    /// in the next array.
    /// </summary>
    private static readonly string[] _cCExchangeTurnResponseFieldNames = new string[] { "data", "is_turn", "round", "score_a", "score_b", "status" };
    /// <summary>
    /// A tag is the field number shifted left three bits, ORed with the wire type. status is
    /// 1&lt;&lt;3|2 = 10, is_turn 2&lt;&lt;3|0 = 16, round 3&lt;&lt;3|0 = 24, data 4&lt;&lt;3|2 =
    /// 34, score_a 42 and score_b 50.
    /// </summary>
    private static readonly uint[] _cCExchangeTurnResponseFieldTags = new uint[] { 34, 16, 24, 42, 50, 10 };

    public static CCExchangeTurnResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCExchangeTurnResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCExchangeTurnResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCExchangeTurnResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCExchangeTurnResponse, CCExchangeTurnResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCExchangeTurnResponse__FieldAccessorTable; }
    }

    private bool hasStatus;
    /// <summary>
    /// Sub-message fields stay null until set. Their getters fall back to the type's
    /// DefaultInstance, so readers never receive null.
    /// </summary>
    private global::zenradex.CCStatus status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::zenradex.CCStatus Status {
      get { return status_ ?? global::zenradex.CCStatus.DefaultInstance; }
    }

    private bool hasIsTurn;
    /// <summary>
    /// An unset flag and a flag set to false both read as false through IsTurn. HasIsTurn tells
    /// them apart and decides whether the field is written.
    /// </summary>
    private bool isTurn_;
    public bool HasIsTurn {
      get { return hasIsTurn; }
    }
    public bool IsTurn {
      get { return isTurn_; }
    }

    private bool hasRound;
    /// <summary>
    /// Reads 0 when unset; HasRound tells an explicit 0 apart from an absent round.
    /// </summary>
    private int round_;
    public bool HasRound {
      get { return hasRound; }
    }
    public int Round {
      get { return round_; }
    }

    private bool hasData;
    private global::zenradex.CCGameData data_;
    public bool HasData {
      get { return hasData; }
    }
    public global::zenradex.CCGameData Data {
      get { return data_ ?? global::zenradex.CCGameData.DefaultInstance; }
    }

    private bool hasScoreA;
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
    /// status is required and must itself be complete. ScoreA and ScoreB are checked only when
    /// present. Data, IsTurn and Round play no part in this check.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStatus) return false;
        if (!Status.IsInitialized) return false;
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
      // Reading SerializedSize here fills memoizedSerializedSize before writing.
      int size = SerializedSize;
      string[] field_names = _cCExchangeTurnResponseFieldNames;
      // Fields are written in field-number order 1 to 6. Each name is taken from the sorted array,
      // where index 5 is "status" and index 0 is "data".
      if (hasStatus) {
        output.WriteMessage(1, field_names[5], Status);
      }
      if (hasIsTurn) {
        output.WriteBool(2, field_names[1], IsTurn);
      }
      if (hasRound) {
        output.WriteInt32(3, field_names[2], Round);
      }
      if (hasData) {
        output.WriteMessage(4, field_names[0], Data);
      }
      if (hasScoreA) {
        output.WriteMessage(5, field_names[3], ScoreA);
      }
      if (hasScoreB) {
        output.WriteMessage(6, field_names[4], ScoreB);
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
    /// Sums each present field's encoded length, plus unknown fields. IsTurn costs 1 tag byte and 1
    /// value byte (2). Round 300 costs 1 tag byte and 2 varint bytes (3). A Data whose own encoding
    /// is 4 bytes costs 1 + 1 + 4 = 6, giving 11 together.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Status);
      }
      if (hasIsTurn) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, IsTurn);
      }
      if (hasRound) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Round);
      }
      if (hasData) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, Data);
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
    public static CCExchangeTurnResponse ParseFrom(byte[] data) {
      // BuildParsed checks IsInitialized, so input without a complete status, or with an
      // incomplete score array, is rejected.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; read-only state lives only in the builder's flag.
    /// </summary>
    private CCExchangeTurnResponse MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCExchangeTurnResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCExchangeTurnResponse, Builder> {
      /// <summary>
      /// True while result may be shared with callers or is DefaultInstance, so any write must copy
      /// it first.
      /// </summary>
      private bool resultIsReadOnly;
      private CCExchangeTurnResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCExchangeTurnResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step run before every change. The flag is cleared before MergeFrom(original)
      /// because that merge calls PrepareBuilder again; this stops a second copy and endless
      /// recursion.
      /// </summary>
      private CCExchangeTurnResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCExchangeTurnResponse original = result;
          result = new CCExchangeTurnResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCExchangeTurnResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Switches back to the shared empty instance without copying.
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
        get { return global::zenradex.CCExchangeTurnResponse.Descriptor; }
      }

      public override CCExchangeTurnResponse DefaultInstanceForType {
        get { return global::zenradex.CCExchangeTurnResponse.DefaultInstance; }
      }

      /// <summary>
      /// Raises the flag so later writes copy instead of altering the returned message. Required
      /// fields are not checked.
      /// </summary>
      public override CCExchangeTurnResponse BuildPartial() {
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
        if (other is CCExchangeTurnResponse) {
          return MergeFrom((CCExchangeTurnResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCExchangeTurnResponse other) {
        // Merging the shared empty instance is skipped by reference. Sub-messages go through the
        // Merge methods so their contents combine, while IsTurn and Round are overwritten when set
        // on other.
        if (other == global::zenradex.CCExchangeTurnResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          MergeStatus(other.Status);
        }
        if (other.HasIsTurn) {
          IsTurn = other.IsTurn;
        }
        if (other.HasRound) {
          Round = other.Round;
        }
        if (other.HasData) {
          MergeData(other.Data);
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

      /// <summary>
      /// Reads until the stream reports no more tags. Scalars are read by ref into result, with the
      /// read's return value as the presence flag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on the first unknown field, seeded with the current UnknownFields so
        // earlier unknown data is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the field came by name. "score_b" is found at index 4 and
          // becomes tag 50; names not found become unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCExchangeTurnResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCExchangeTurnResponseFieldTags[field_ordinal];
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
              // returns here.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is preserved as an unknown field for WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // A status repeated in the input merges into the one already read. The sub-builder
              // starts from the current Status, and the new bytes are read on top of it.
              global::zenradex.CCStatus.Builder subBuilder = global::zenradex.CCStatus.CreateBuilder();
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial lets an incomplete nested status pass here; IsInitialized checks it
              // later. The assignment runs SetStatus, which also sets hasStatus.
              Status = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // A repeated is_turn or round overwrites the earlier value instead of merging.
              result.hasIsTurn = input.ReadBool(ref result.isTurn_);
              break;
            }
            case 24: {
              result.hasRound = input.ReadInt32(ref result.round_);
              break;
            }
            case 34: {
              // Same merge-on-repeat pattern as status, for the game data block.
              global::zenradex.CCGameData.Builder subBuilder = global::zenradex.CCGameData.CreateBuilder();
              if (result.hasData) {
                subBuilder.MergeFrom(Data);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Data = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // score_a and score_b share the CCScoreArray type, but each seeds its sub-builder
              // from its own field, so the two never mix.
              global::zenradex.CCScoreArray.Builder subBuilder = global::zenradex.CCScoreArray.CreateBuilder();
              if (result.hasScoreA) {
                subBuilder.MergeFrom(ScoreA);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScoreA = subBuilder.BuildPartial();
              break;
            }
            case 50: {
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
      /// DefaultInstance, value is stored directly without building a copy.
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

      public bool IsTurn {
        get { return result.IsTurn; }
        set { SetIsTurn(value); }
      }
      /// <summary>
      /// No null check is needed for a bool, but PrepareBuilder still runs first so a shared
      /// instance is never changed.
      /// </summary>
      public Builder SetIsTurn(bool value) {
        PrepareBuilder();
        result.hasIsTurn = true;
        result.isTurn_ = value;
        return this;
      }

      public int Round {
        get { return result.Round; }
        set { SetRound(value); }
      }
      public Builder SetRound(int value) {
        PrepareBuilder();
        result.hasRound = true;
        result.round_ = value;
        return this;
      }

      public global::zenradex.CCGameData Data {
        get { return result.Data; }
        set { SetData(value); }
      }
      public Builder SetData(global::zenradex.CCGameData value) {
        // The null check runs before PrepareBuilder, so a rejected call leaves the builder
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasData = true;
        result.data_ = value;
        return this;
      }
      /// <summary>
      /// When data is already set to a non-default block, a builder over it takes value's set
      /// fields on top, and the rebuilt result replaces data_. Otherwise value itself is stored.
      /// </summary>
      public Builder MergeData(global::zenradex.CCGameData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasData &&
            result.data_ != global::zenradex.CCGameData.DefaultInstance) {
            result.data_ = global::zenradex.CCGameData.CreateBuilder(result.data_).MergeFrom(value).BuildPartial();
        } else {
          result.data_ = value;
        }
        result.hasData = true;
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
      /// Merges into score_a only. score_b is untouched even though it has the same type.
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
      /// Same rule as MergeScoreA, applied to score_b. hasScoreB is set in both branches.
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
    static CCExchangeTurnResponse() {
      // Reading Archery.Descriptor forces that class's static initialization, so the descriptor
      // and accessor table used above exist before this type is used.
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
