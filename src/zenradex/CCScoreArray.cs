/*
 * Defines an immutable five-score message and its mutable builder on top of the
 * Google.ProtocolBuffers runtime. Callers read the scores from a built instance, or produce one
 * through a Builder (directly, or via the ParseFrom overloads that merge input and then call
 * BuildParsed). The Builder holds a single result instance and copies it only before the first
 * change after it was shared, so Build and ToBuilder stay cheap. Serialization writes each present
 * field as a varint and appends any unknown fields, with the size computed once and then cached.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  /// <summary>
  /// Each of the five scores is stored as a value plus a has-flag, so an explicitly set zero is
  /// kept apart from a score that was never set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCScoreArray : pb::GeneratedMessage<CCScoreArray, CCScoreArray.Builder> {
    private CCScoreArray() { }
    /// <summary>
    /// Shared empty instance: all has-flags false, all scores zero. Builders start from it, and
    /// merging it into another builder is skipped as a no-op.
    /// </summary>
    private static readonly CCScoreArray defaultInstance = new CCScoreArray().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sorted order and parallel to the tag array, because the parser looks
    /// names up with Array.BinarySearch and uses the resulting index into the tag array.
    /// </summary>
    private static readonly string[] _cCScoreArrayFieldNames = new string[] { "score_1", "score_2", "score_3", "score_4", "score_5" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type 0 for varint, e.g. score_3 gives (3
    /// &lt;&lt; 3) | 0 = 24. These must match the case labels in the Builder's MergeFrom switch.
    /// </summary>
    private static readonly uint[] _cCScoreArrayFieldTags = new uint[] { 8, 16, 24, 32, 40 };
    
    public static CCScoreArray DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CCScoreArray DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CCScoreArray ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCScoreArray__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<CCScoreArray, CCScoreArray.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCScoreArray__FieldAccessorTable; }
    }
    
    public const int Score1FieldNumber = 1;
    private bool hasScore1;
    private int score1_;
    public bool HasScore1 {
      get { return hasScore1; }
    }
    public int Score1 {
      get { return score1_; }
    }
    
    public const int Score2FieldNumber = 2;
    private bool hasScore2;
    private int score2_;
    public bool HasScore2 {
      get { return hasScore2; }
    }
    public int Score2 {
      get { return score2_; }
    }
    
    public const int Score3FieldNumber = 3;
    private bool hasScore3;
    private int score3_;
    public bool HasScore3 {
      get { return hasScore3; }
    }
    public int Score3 {
      get { return score3_; }
    }
    
    public const int Score4FieldNumber = 4;
    private bool hasScore4;
    private int score4_;
    public bool HasScore4 {
      get { return hasScore4; }
    }
    public int Score4 {
      get { return score4_; }
    }
    
    public const int Score5FieldNumber = 5;
    private bool hasScore5;
    private int score5_;
    public bool HasScore5 {
      get { return hasScore5; }
    }
    public int Score5 {
      get { return score5_; }
    }
    
    /// <summary>
    /// All five scores are required, so a message missing any one of them reports itself as not
    /// initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasScore1) return false;
        if (!hasScore2) return false;
        if (!hasScore3) return false;
        if (!hasScore4) return false;
        if (!hasScore5) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields go out in field-number order and only when their has-flag is set; unknown fields kept
    /// from parsing are written after them unchanged.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cCScoreArrayFieldNames;
      if (hasScore1) {
        output.WriteInt32(1, field_names[0], Score1);
      }
      if (hasScore2) {
        output.WriteInt32(2, field_names[1], Score2);
      }
      if (hasScore3) {
        output.WriteInt32(3, field_names[2], Score3);
      }
      if (hasScore4) {
        output.WriteInt32(4, field_names[3], Score4);
      }
      if (hasScore5) {
        output.WriteInt32(5, field_names[4], Score5);
      }
      UnknownFields.WriteTo(output);
    }
    /// <summary>
    /// -1 means the size has not been computed yet. A computed size is never negative, so the
    /// sentinel cannot clash with a real value.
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
    /// Each present field costs one tag byte plus its int32 varint. For example, Score1 = 300 costs
    /// 1 + 2 = 3 bytes, and a negative score costs 1 + 10 = 11 bytes, because negative int32 values
    /// are sign-extended to 64 bits. The total is cached on first use.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasScore1) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Score1);
      }
      if (hasScore2) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Score2);
      }
      if (hasScore3) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Score3);
      }
      if (hasScore4) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Score4);
      }
      if (hasScore5) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, Score5);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh builder merges the input and then
    /// BuildParsed produces the message. The overloads differ only in input source and in whether
    /// an extension registry is passed.
    /// </summary>
    public static CCScoreArray ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CCScoreArray ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CCScoreArray ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CCScoreArray ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CCScoreArray ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CCScoreArray ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and consumes only that many bytes. This lets several
    /// messages be read one after another from a single stream.
    /// </summary>
    public static CCScoreArray ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CCScoreArray ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CCScoreArray ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CCScoreArray ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Marks the point where a builder hands its result over as finished. It does no work here,
    /// because the builder's resultIsReadOnly flag alone stops further writes to a handed-over
    /// instance.
    /// </summary>
    private CCScoreArray MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Shares this instance with the new builder rather than copying it; the builder's
    /// copy-on-write step copies it before the first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCScoreArray prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Mutable front end for CCScoreArray. Setters, Clear* methods and merges all write into result
    /// after PrepareBuilder has made sure it is a private copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCScoreArray, Builder> {
      /// <summary>
      /// True while result may be shared with callers or with DefaultInstance, so it must be copied
      /// before any field is written.
      /// </summary>
      private bool resultIsReadOnly;
      private CCScoreArray result;
      
      /// <summary>
      /// Starts from the shared empty instance and marks it read-only, so no memory is allocated
      /// until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message without copying it; the message is flagged read-only so the
      /// caller's instance is never altered.
      /// </summary>
      internal Builder(CCScoreArray cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step: swaps in a new instance and copies the old one's set fields and
      /// unknown fields into it. The flag is cleared before MergeFrom runs, so the nested
      /// PrepareBuilder call inside MergeFrom returns at once instead of recursing.
      /// </summary>
      private CCScoreArray PrepareBuilder() {
        if (resultIsReadOnly) {
          CCScoreArray original = result;
          result = new CCScoreArray();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CCScoreArray MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any pending edits by pointing back at the shared empty instance instead of clearing
      /// fields one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared between both builders. A mutable one must be copied, or
      /// edits through one builder would show up in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCScoreArray.Descriptor; }
      }
      
      public override CCScoreArray DefaultInstanceForType {
        get { return global::zenradex.CCScoreArray.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out result and marks it read-only, so a later setter call on this builder copies it
      /// first and the returned message stays unchanged. It does not check the required fields.
      /// </summary>
      public override CCScoreArray BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Uses the typed merge when possible; any other message type goes through the base class's
      /// generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCScoreArray) {
          return MergeFrom((CCScoreArray) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields set in other overwrite this builder's values; fields unset there keep their
      /// current values here. Unknown fields are merged as well.
      /// </summary>
      public override Builder MergeFrom(CCScoreArray other) {
        if (other == global::zenradex.CCScoreArray.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasScore1) {
          Score1 = other.Score1;
        }
        if (other.HasScore2) {
          Score2 = other.Score2;
        }
        if (other.HasScore3) {
          Score3 = other.Score3;
        }
        if (other.HasScore4) {
          Score4 = other.Score4;
        }
        if (other.HasScore5) {
          Score5 = other.Score5;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags fill result
      /// directly; anything else is collected into an unknown-field builder, which is created only
      /// when first needed and seeded with the existing unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input identifies fields by name. The name is turned
          // into its binary tag, e.g. "score_2" maps to index 1 and tag 16; names not found are
          // kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCScoreArrayFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCScoreArrayFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // After name mapping, a tag that is still 0 is invalid input and stops the parse with an
          // exception.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested inside a group. Unknown
              // fields gathered so far are stored before returning early.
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
            // ReadInt32 fills the field by reference and returns whether a value was read, and
            // that result becomes the has-flag. A repeated tag overwrites the earlier value, so
            // the last occurrence wins.
            case 8: {
              result.hasScore1 = input.ReadInt32(ref result.score1_);
              break;
            }
            case 16: {
              result.hasScore2 = input.ReadInt32(ref result.score2_);
              break;
            }
            case 24: {
              result.hasScore3 = input.ReadInt32(ref result.score3_);
              break;
            }
            case 32: {
              result.hasScore4 = input.ReadInt32(ref result.score4_);
              break;
            }
            case 40: {
              result.hasScore5 = input.ReadInt32(ref result.score5_);
              break;
            }
          }
        }
        
        // Saves the unknown fields gathered during parsing so that WriteTo can emit them again
        // later.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasScore1 {
        get { return result.hasScore1; }
      }
      public int Score1 {
        get { return result.Score1; }
        set { SetScore1(value); }
      }
      /// <summary>
      /// Every setter copies a shared result first, then sets the flag and value together so the
      /// two never disagree.
      /// </summary>
      public Builder SetScore1(int value) {
        PrepareBuilder();
        result.hasScore1 = true;
        result.score1_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the has-flag and the value to 0, matching the state of a never-set field. Each
      /// clear method leaves the message not initialized until that score is set again.
      /// </summary>
      public Builder ClearScore1() {
        PrepareBuilder();
        result.hasScore1 = false;
        result.score1_ = 0;
        return this;
      }
      
      public bool HasScore2 {
        get { return result.hasScore2; }
      }
      public int Score2 {
        get { return result.Score2; }
        set { SetScore2(value); }
      }
      public Builder SetScore2(int value) {
        PrepareBuilder();
        result.hasScore2 = true;
        result.score2_ = value;
        return this;
      }
      public Builder ClearScore2() {
        PrepareBuilder();
        result.hasScore2 = false;
        result.score2_ = 0;
        return this;
      }
      
      public bool HasScore3 {
        get { return result.hasScore3; }
      }
      public int Score3 {
        get { return result.Score3; }
        set { SetScore3(value); }
      }
      public Builder SetScore3(int value) {
        PrepareBuilder();
        result.hasScore3 = true;
        result.score3_ = value;
        return this;
      }
      public Builder ClearScore3() {
        PrepareBuilder();
        result.hasScore3 = false;
        result.score3_ = 0;
        return this;
      }
      
      public bool HasScore4 {
        get { return result.hasScore4; }
      }
      public int Score4 {
        get { return result.Score4; }
        set { SetScore4(value); }
      }
      public Builder SetScore4(int value) {
        PrepareBuilder();
        result.hasScore4 = true;
        result.score4_ = value;
        return this;
      }
      public Builder ClearScore4() {
        PrepareBuilder();
        result.hasScore4 = false;
        result.score4_ = 0;
        return this;
      }
      
      public bool HasScore5 {
        get { return result.hasScore5; }
      }
      public int Score5 {
        get { return result.Score5; }
        set { SetScore5(value); }
      }
      public Builder SetScore5(int value) {
        PrepareBuilder();
        result.hasScore5 = true;
        result.score5_ = value;
        return this;
      }
      public Builder ClearScore5() {
        PrepareBuilder();
        result.hasScore5 = false;
        result.score5_ = 0;
        return this;
      }
    }
    /// <summary>
    /// Reading Archery.Descriptor forces Archery's static initialization to run, so the descriptor
    /// and the field accessor table used above are built before this type is used.
    /// </summary>
    static CCScoreArray() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }
  
  #endregion
  
}
