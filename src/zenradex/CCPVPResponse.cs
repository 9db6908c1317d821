/*
 * Defines a protocol-buffer response message with a required CCStatus and int type. Its optional
 * fields are three aim coordinates, an arrow index, two CCScoreArray scores, a next-round number
 * and a CCGameData round state. Its Builder owns one result message and copies it on the first
 * change after construction, Clear or BuildPartial, so built messages are not changed later. On
 * merge, scalar fields are replaced, while the four message-typed fields are merged into any value
 * already present. That holds both when merging another CCPVPResponse and when a field repeats in
 * parsed input. WriteTo and CalcSerializedSize cover the present fields in field-number order, and
 * field number 3 is not used.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCPVPResponse : pb::GeneratedMessage<CCPVPResponse, CCPVPResponse.Builder> {
    private CCPVPResponse() { }
    /// <summary>
    /// Shared empty response. Builders start from it marked read-only and copy it before any
    /// change.
    /// </summary>
    private static readonly CCPVPResponse defaultInstance = new CCPVPResponse().MakeReadOnly();
    /// <summary>
    /// Names in ordinal order for BinarySearch, with each index matching the tag at the same
    /// position in _cCPVPResponseFieldTags. For example, "score_a" is index 6 and pairs with tag
    /// 66.
    /// </summary>
    private static readonly string[] _cCPVPResponseFieldNames = new string[] { "aimPx", "aimPy", "aimPz", "arrow_index", "next_round", "round_state", "score_a", "score_b", "status", "type" };
    /// <summary>
    /// Tags are the field number shifted left by 3, plus the wire type. next_round is field 10 as a
    /// varint, 10 &lt;&lt; 3 = 80. round_state is field 11 length-delimited, 11 &lt;&lt; 3 | 2 =
    /// 90. score_a and score_b are fields 8 and 9 with wire type 2, which gives 66 and 74.
    /// </summary>
    private static readonly uint[] _cCPVPResponseFieldTags = new uint[] { 37, 45, 53, 56, 80, 90, 66, 74, 10, 16 };

    public static CCPVPResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCPVPResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCPVPResponse ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCPVPResponse__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCPVPResponse, CCPVPResponse.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCPVPResponse__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence flag. It decides whether status is written, sized, merged and counted by
    /// IsInitialized. status_ stays null until a setter or merge assigns it.
    /// </summary>
    private bool hasStatus;
    private global::zenradex.CCStatus status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public global::zenradex.CCStatus Status {
      // When status was never set, this returns the shared CCStatus default instead of null.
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

    private bool hasAimPx;
    private float aimPx_;
    public bool HasAimPx {
      get { return hasAimPx; }
    }
    public float AimPx {
      get { return aimPx_; }
    }

    private bool hasAimPy;
    private float aimPy_;
    public bool HasAimPy {
      get { return hasAimPy; }
    }
    public float AimPy {
      get { return aimPy_; }
    }

    private bool hasAimPz;
    private float aimPz_;
    public bool HasAimPz {
      get { return hasAimPz; }
    }
    public float AimPz {
      get { return aimPz_; }
    }

    private bool hasArrowIndex;
    private int arrowIndex_;
    public bool HasArrowIndex {
      get { return hasArrowIndex; }
    }
    public int ArrowIndex {
      get { return arrowIndex_; }
    }

    private bool hasScoreA;
    private global::zenradex.CCScoreArray scoreA_;
    public bool HasScoreA {
      get { return hasScoreA; }
    }
    public global::zenradex.CCScoreArray ScoreA {
      // When no score was set, this falls back to the shared CCScoreArray default, so callers
      // never get null. The same holds for ScoreB.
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
      // RoundState likewise returns the CCGameData default when absent.
      get { return roundState_ ?? global::zenradex.CCGameData.DefaultInstance; }
    }

    /// <summary>
    /// status and type are required, and status must itself be initialized. ScoreA and ScoreB are
    /// checked only when present. RoundState and the scalar fields are not part of this check.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStatus) return false;
        if (!hasType) return false;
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
      // Computes the size and caches it in memoizedSerializedSize before writing.
      int size = SerializedSize;
      string[] field_names = _cCPVPResponseFieldNames;
      if (hasStatus) {
        // Indexes come from the sorted name table, not from field numbers: status is index 8 and
        // type is index 9.
        output.WriteMessage(1, field_names[8], Status);
      }
      if (hasType) {
        output.WriteInt32(2, field_names[9], Type);
      }
      if (hasAimPx) {
        output.WriteFloat(4, field_names[0], AimPx);
      }
      if (hasAimPy) {
        output.WriteFloat(5, field_names[1], AimPy);
      }
      if (hasAimPz) {
        output.WriteFloat(6, field_names[2], AimPz);
      }
      if (hasArrowIndex) {
        output.WriteInt32(7, field_names[3], ArrowIndex);
      }
      // ScoreA is field 8 but index 6 in the sorted names, and ScoreB is field 9 but index 7.
      if (hasScoreA) {
        output.WriteMessage(8, field_names[6], ScoreA);
      }
      if (hasScoreB) {
        output.WriteMessage(9, field_names[7], ScoreB);
      }
      if (hasNextRound) {
        output.WriteInt32(10, field_names[4], NextRound);
      }
      // round_state is field 11 and is written last among the known fields.
      if (hasRoundState) {
        output.WriteMessage(11, field_names[5], RoundState);
      }
      // Unknown fields from parsing are appended after all known fields, so a round trip keeps
      // them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
    /// Adds tag and payload bytes for each present field. For example, type = 1 and aimPx set give
    /// 2 bytes for type (tag 16 plus one varint byte) and 5 for the float, 7 in all. A message
    /// field adds its tag, a length varint and the nested message's own size.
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
      if (hasAimPx) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, AimPx);
      }
      if (hasAimPy) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, AimPy);
      }
      if (hasAimPz) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, AimPz);
      }
      if (hasArrowIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, ArrowIndex);
      }
      if (hasScoreA) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, ScoreA);
      }
      if (hasScoreB) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, ScoreB);
      }
      if (hasNextRound) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, NextRound);
      }
      if (hasRoundState) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, RoundState);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Parses the bytes through a fresh builder and builds the response from it.
    /// </summary>
    public static CCPVPResponse ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Protection against later edits comes from the Builder marking
    /// result as read-only.
    /// </summary>
    private CCPVPResponse MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCPVPResponse prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCPVPResponse, Builder> {
      /// <summary>
      /// Set while result is shared with the default, a prototype or a built message. A cleared
      /// flag means result belongs to this builder alone.
      /// </summary>
      private bool resultIsReadOnly;
      private CCPVPResponse result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given response. The first change makes the private copy.
      /// </summary>
      internal Builder(CCPVPResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step called before every change. It replaces a shared result with a new
      /// message merged from the old one. The flag is cleared first, because MergeFrom calls
      /// PrepareBuilder again and would otherwise copy once more.
      /// </summary>
      private CCPVPResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CCPVPResponse original = result;
          result = new CCPVPResponse();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Going through PrepareBuilder makes sure the returned message is this builder's own copy.
      /// </summary>
      protected override CCPVPResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points result back at the shared default rather than editing fields, so messages already
      /// built are left as they are.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is passed to the clone as is. An unshared one is merged into a new
      /// builder, so the two never share a mutable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCPVPResponse.Descriptor; }
      }

      public override CCPVPResponse DefaultInstanceForType {
        get { return global::zenradex.CCPVPResponse.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared, so later setters copy first and the returned response
      /// keeps its values. Required fields are not checked here.
      /// </summary>
      public override CCPVPResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are handled by the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCPVPResponse) {
          return MergeFrom((CCPVPResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars present in other replace this builder's values. Status, ScoreA, ScoreB and
      /// RoundState go through their Merge methods, so their nested fields are combined. Merging
      /// the default instance returns before PrepareBuilder, so a shared result is never copied for
      /// it.
      /// </summary>
      public override Builder MergeFrom(CCPVPResponse other) {
        if (other == global::zenradex.CCPVPResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          MergeStatus(other.Status);
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasAimPx) {
          AimPx = other.AimPx;
        }
        if (other.HasAimPy) {
          AimPy = other.AimPy;
        }
        if (other.HasAimPz) {
          AimPz = other.AimPz;
        }
        if (other.HasArrowIndex) {
          ArrowIndex = other.ArrowIndex;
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

      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives. Known tags fill result
      /// directly, and message fields are read through sub-builders. Other tags go into an
      /// unknown-field builder that is created only when first needed, seeded from UnknownFields
      /// and stored back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based readers report tag 0 plus a name. A known name is mapped to its tag, so
          // "next_round" at index 4 becomes 80. An unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCPVPResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCPVPResponseFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no field name is malformed input and raises an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, so unknown fields
              // are stored before returning.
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
              // The sub-builder starts from the status already read, so a repeated status field
              // merges into the earlier one instead of replacing it.
              global::zenradex.CCStatus.Builder subBuilder = global::zenradex.CCStatus.CreateBuilder();
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Status = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // The read method fills the field by ref and returns whether it read a value, which
              // becomes the has flag. For repeated scalars, the last value wins.
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
            case 37: {
              result.hasAimPx = input.ReadFloat(ref result.aimPx_);
              break;
            }
            case 45: {
              result.hasAimPy = input.ReadFloat(ref result.aimPy_);
              break;
            }
            case 53: {
              result.hasAimPz = input.ReadFloat(ref result.aimPz_);
              break;
            }
            case 56: {
              result.hasArrowIndex = input.ReadInt32(ref result.arrowIndex_);
              break;
            }
            case 66: {
              // As with status, a second score_a in the same input is merged into the first
              // through the seeded sub-builder. score_b and round_state work the same way.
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
              result.hasNextRound = input.ReadInt32(ref result.nextRound_);
              break;
            }
            case 90: {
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

        // Stores collected unknown fields only if any were seen, and leaves UnknownFields as it
        // was otherwise.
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
        // Null is rejected, so status_ is null only while hasStatus is false.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      /// <summary>
      /// If a non-default status is already present, this builds a new combined status from the
      /// current one and value. Otherwise value is stored directly. Either way, hasStatus becomes
      /// true.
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
      /// Any int is accepted, and setting it satisfies the type requirement in IsInitialized, even
      /// when the value is 0.
      /// </summary>
      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }

      public float AimPx {
        get { return result.AimPx; }
        set { SetAimPx(value); }
      }
      public Builder SetAimPx(float value) {
        PrepareBuilder();
        result.hasAimPx = true;
        result.aimPx_ = value;
        return this;
      }

      public float AimPy {
        get { return result.AimPy; }
        set { SetAimPy(value); }
      }
      public Builder SetAimPy(float value) {
        PrepareBuilder();
        result.hasAimPy = true;
        result.aimPy_ = value;
        return this;
      }

      public float AimPz {
        get { return result.AimPz; }
        set { SetAimPz(value); }
      }
      public Builder SetAimPz(float value) {
        PrepareBuilder();
        result.hasAimPz = true;
        result.aimPz_ = value;
        return this;
      }

      public int ArrowIndex {
        get { return result.ArrowIndex; }
        set { SetArrowIndex(value); }
      }
      public Builder SetArrowIndex(int value) {
        PrepareBuilder();
        result.hasArrowIndex = true;
        result.arrowIndex_ = value;
        return this;
      }

      public global::zenradex.CCScoreArray ScoreA {
        get { return result.ScoreA; }
        set { SetScoreA(value); }
      }
      /// <summary>
      /// Replaces any existing ScoreA outright, unlike MergeScoreA, and null is rejected.
      /// </summary>
      public Builder SetScoreA(global::zenradex.CCScoreArray value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScoreA = true;
        result.scoreA_ = value;
        return this;
      }
      /// <summary>
      /// When a non-default ScoreA is present, this stores a new merged message built from the
      /// current score plus value. Otherwise value is stored as is, and hasScoreA is set.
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
      /// Same rules as MergeScoreA, applied to ScoreB.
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

      public int NextRound {
        get { return result.NextRound; }
        set { SetNextRound(value); }
      }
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
      /// <summary>
      /// Replaces the round state. Null is rejected, so roundState_ is set only together with
      /// hasRoundState.
      /// </summary>
      public Builder SetRoundState(global::zenradex.CCGameData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRoundState = true;
        result.roundState_ = value;
        return this;
      }
      /// <summary>
      /// Merges value into a present, non-default round state by building a combined CCGameData.
      /// Otherwise value is stored directly.
      /// </summary>
      public Builder MergeRoundState(global::zenradex.CCGameData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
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
    /// Reading Archery.Descriptor triggers that class's static setup, so the descriptor and
    /// accessor table used by this response exist before first use. The comparison result is
    /// discarded.
    /// </summary>
    static CCPVPResponse() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
