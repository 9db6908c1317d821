/*
 * Defines an immutable message holding a required CCStatus, two optional CCScoreArray values, an
 * optional int32 and an optional CCGameData, along with a Builder for the Protocol Buffers
 * runtime. The Builder is filled through setters, the Merge methods, merging another instance, or
 * parsing a coded stream. It shares a read-only instance until PrepareBuilder copies it on the
 * first change. Message-typed fields merge into existing values, while the int32 is overwritten.
 * Serialization emits the set fields in field-number order and caches the total size.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCShootResponse : pb::GeneratedMessage<CCShootResponse, CCShootResponse.Builder> {
    private CCShootResponse() { }
    private static readonly CCShootResponse defaultInstance = new CCShootResponse().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally for binary search, and the tag array is parallel to them:
    /// "next_round" at index 0 maps to tag 32, and "status" at index 4 maps to tag 10.
    /// </summary>
    private static readonly string[] _cCShootResponseFieldNames = new string[] { "next_round", "round_state", "score_a", "score_b", "status" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. next_round is field 4 as a varint,
    /// 4*8+0 = 32; round_state is field 6, length-delimited, 6*8+2 = 50; score_a and score_b are
    /// fields 2 and 3, giving 18 and 26.
    /// </summary>
    private static readonly uint[] _cCShootResponseFieldTags = new uint[] { 32, 50, 18, 26, 10 };

    public static CCShootResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCShootResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCShootResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCShootResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCShootResponse, CCShootResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCShootResponse__FieldAccessorTable; }
    }

    private bool hasStatus;
    /// <summary>
    /// The message-typed fields stay null until set, and their getters substitute the type's
    /// DefaultInstance, so readers never receive null.
    /// </summary>
    private global::zenradex.CCStatus status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::zenradex.CCStatus Status {
      get { return status_ ?? global::zenradex.CCStatus.DefaultInstance; }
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

    private bool hasNextRound;
    /// <summary>
    /// Presence lives in hasNextRound, so a NextRound of 0 can mean either unset or an explicit 0.
    /// </summary>
    private int nextRound_;
    public bool HasNextRound {
      get { return hasNextRound; }
    }
    public int NextRound {
      get { return nextRound_; }
    }

    private bool hasRoundState;
    private global::zenradex.CCGameData roundState_;
    public bool HasRoundState {
      get { return hasRoundState; }
    }
    public global::zenradex.CCGameData RoundState {
      get { return roundState_ ?? global::zenradex.CCGameData.DefaultInstance; }
    }

    /// <summary>
    /// Only status is required. The two score arrays are checked for initialization only when
    /// present.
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

    /// <summary>
    /// Fields go out in field-number order 1, 2, 3, 4, 6. Each takes its name from the sorted
    /// array: status at index 4, score_a at 2, score_b at 3, next_round at 0, round_state at 1.
    /// Unknown fields follow.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCShootResponseFieldNames;
      if (hasStatus) {
        output.WriteMessage(1, field_names[4], Status);
      }
      if (hasScoreA) {
        output.WriteMessage(2, field_names[2], ScoreA);
      }
      if (hasScoreB) {
        output.WriteMessage(3, field_names[3], ScoreB);
      }
      if (hasNextRound) {
        output.WriteInt32(4, field_names[0], NextRound);
      }
      if (hasRoundState) {
        output.WriteMessage(6, field_names[1], RoundState);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; the first computed value is stored and returned
    /// on every later call.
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
    /// Worked example: a NextRound of 5 costs 1 tag byte + 1 varint byte = 2, while a negative
    /// NextRound is sign-extended to a 10-byte varint and costs 11. Each message field costs its
    /// tag, a length prefix and the nested size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Status);
      }
      if (hasScoreA) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ScoreA);
      }
      if (hasScoreB) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ScoreB);
      }
      if (hasNextRound) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, NextRound);
      }
      if (hasRoundState) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, RoundState);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Parses a whole byte array through a fresh builder and finishes with BuildParsed.
    /// </summary>
    public static CCShootResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    private CCShootResponse MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCShootResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCShootResponse, Builder> {
      /// <summary>
      /// True while result may be shared with DefaultInstance, a prototype or a built message, so
      /// it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private CCShootResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CCShootResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write guard called by every mutator. The flag is cleared before MergeFrom because
      /// MergeFrom calls back into PrepareBuilder. An original equal to DefaultInstance merges
      /// nothing.
      /// </summary>
      private CCShootResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCShootResponse original = result;
          result = new CCShootResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CCShootResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is handed over as is, while a private one is copied through MergeFrom, so
      /// the two builders never write to one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCShootResponse.Descriptor; }
      }

      public override CCShootResponse DefaultInstanceForType {
        get { return global::zenradex.CCShootResponse.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared again, so later setters copy it instead of changing the returned
      /// message.
      /// </summary>
      public override CCShootResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCShootResponse) {
          return MergeFrom((CCShootResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CCShootResponse other) {
        // Merging DefaultInstance is a no-op, detected by reference.
        if (other == global::zenradex.CCShootResponse.DefaultInstance) return this;
        PrepareBuilder();
        // Message-typed fields set on other are combined with current values through the Merge
        // methods. NextRound is a scalar, so it is simply overwritten when set on other.
        if (other.HasStatus) {
          MergeStatus(other.Status);
        }
        if (other.HasScoreA) {
          MergeScoreA(other.ScoreA);
        }
        if (other.HasScoreB) {
          MergeScoreB(other.ScoreB);
        }
        if (other.HasNextRound) {
          NextRound = other.NextRound;
        }
        if (other.HasRoundState) {
          MergeRoundState(other.RoundState);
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
        // Loops until ReadTag reports end of input; unknown fields are gathered in a builder
        // created only when first needed, seeded with those already held.
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from name-keyed input and is translated through the
          // sorted name table. Unrecognised names go to the unknown fields and skip the switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCShootResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCShootResponseFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field key, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so unknown fields
              // are committed before returning early.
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
              // When a status was already read, the builder is seeded with it, so a repeated field
              // number on the wire merges into the earlier value instead of replacing it.
              global::zenradex.CCStatus.Builder subBuilder = global::zenradex.CCStatus.CreateBuilder();
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the Status property goes through SetStatus, storing the merged
              // result. BuildPartial keeps a nested value even when it is incomplete.
              Status = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Same merge-on-repeat rule as status, applied to the first score array.
              global::zenradex.CCScoreArray.Builder subBuilder = global::zenradex.CCScoreArray.CreateBuilder();
              if (result.hasScoreA) {
                subBuilder.MergeFrom(ScoreA);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScoreA = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Same merge-on-repeat rule, applied to the second score array.
              global::zenradex.CCScoreArray.Builder subBuilder = global::zenradex.CCScoreArray.CreateBuilder();
              if (result.hasScoreB) {
                subBuilder.MergeFrom(ScoreB);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScoreB = subBuilder.BuildPartial();
              break;
            }
            case 32: {
              // ReadInt32 fills nextRound_ through the ref argument, and its return value becomes
              // the presence flag. A later occurrence overwrites the earlier value.
              result.hasNextRound = input.ReadInt32(ref result.nextRound_);
              break;
            }
            case 50: {
              // Same merge-on-repeat rule, applied to the round state.
              global::zenradex.CCGameData.Builder subBuilder = global::zenradex.CCGameData.CreateBuilder();
              if (result.hasRoundState) {
                subBuilder.MergeFrom(RoundState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RoundState = subBuilder.BuildPartial();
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
        // Rejecting null before PrepareBuilder leaves the builder unchanged when the call fails.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      public Builder MergeStatus(global::zenradex.CCStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // An existing, non-default status is combined with value through a CCStatus builder seeded
        // with it. Otherwise value is stored directly without copying.
        if (result.hasStatus &&
            result.status_ != global::zenradex.CCStatus.DefaultInstance) {
            result.status_ = global::zenradex.CCStatus.CreateBuilder(result.status_).MergeFrom(value).BuildPartial();
        } else {
          result.status_ = value;
        }
        result.hasStatus = true;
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
      public Builder MergeScoreA(global::zenradex.CCScoreArray value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The merge rule is the same as for status: an existing non-default array is combined
        // through a CCScoreArray builder seeded with it, while an unset or default one is replaced
        // by value.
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
      public Builder MergeScoreB(global::zenradex.CCScoreArray value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Applies the same rule as MergeScoreA to the second score array.
        if (result.hasScoreB &&
            result.scoreB_ != global::zenradex.CCScoreArray.DefaultInstance) {
            result.scoreB_ = global::zenradex.CCScoreArray.CreateBuilder(result.scoreB_).MergeFrom(value).BuildPartial();
        } else {
          result.scoreB_ = value;
        }
        result.hasScoreB = true;
        return this;
      }

      public int NextRound {
        get { return result.NextRound; }
        set { SetNextRound(value); }
      }
      /// <summary>
      /// Any int is accepted, including 0 and negative numbers. No null check is needed for a value
      /// type.
      /// </summary>
      public Builder SetNextRound(int value) {
        PrepareBuilder();
        result.hasNextRound = true;
        result.nextRound_ = value;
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
        // An existing non-default round state is combined with value; otherwise value becomes the
        // stored round state as is.
        if (result.hasRoundState &&
            result.roundState_ != global::zenradex.CCGameData.DefaultInstance) {
            result.roundState_ = global::zenradex.CCGameData.CreateBuilder(result.roundState_).MergeFrom(value).BuildPartial();
        } else {
          result.roundState_ = value;
        }
        result.hasRoundState = true;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor triggers that class's static initialization, so the descriptor
    /// and accessor table used by this type exist before first use.
    /// </summary>
    static CCShootResponse() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
