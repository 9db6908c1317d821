/*
 * Protocol buffer message with a required task id (field 1) and an optional reward (field 2), both
 * int32, plus a Builder for assembling and parsing it. Callers either fill a Builder through
 * setters and build it, or use one of the static ParseFrom overloads. Each overload feeds its
 * source into a fresh Builder whose MergeFrom loop decodes tags into the result. The Builder's
 * result is copy-on-write: it is shared until the first change and becomes read-only again when
 * BuildPartial returns it. Size is computed once and cached. Unknown fields are carried through
 * both parsing and writing.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Messages
namespace zenradex {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCAchievment : pb::GeneratedMessage<CCAchievment, CCAchievment.Builder> {
    private CCAchievment() { }
    /// <summary>
    /// Empty shared instance that new builders start from; PrepareBuilder copies it before any
    /// field is set, and MergeFrom skips it as a no-op source.
    /// </summary>
    private static readonly CCAchievment defaultInstance = new CCAchievment().MakeReadOnly();

    /// <summary>
    /// Ordinal-sorted for the BinarySearch in MergeFrom, which is why "reward" comes before
    /// "task_id" even though it is field 2.
    /// </summary>
    private static readonly string[] _cCAchievmentFieldNames = new string[] { "reward", "task_id" };
    /// <summary>
    /// Parallel to the names array: 16 is field 2 and 8 is field 1, each the field number times
    /// eight with wire type 0 for varint.
    /// </summary>
    private static readonly uint[] _cCAchievmentFieldTags = new uint[] { 16, 8 };

    /// <summary>
    /// Wire field numbers; WriteTo and CalcSerializedSize use these same numbers as literals.
    /// </summary>
    public const int TaskIdFieldNumber = 1;
    /// <summary>
    /// The flag records presence separately, so a task id of 0 that was explicitly set still counts
    /// and is written.
    /// </summary>
    private bool hasTaskId;
    private int taskId_;
    public bool HasTaskId {
      get { return hasTaskId; }
    }
    public int TaskId {
      get { return taskId_; }
    }

    public const int RewardFieldNumber = 2;
    private bool hasReward;
    private int reward_;
    public bool HasReward {
      get { return hasReward; }
    }
    public int Reward {
      get { return reward_; }
    }

    public static CCAchievment DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCAchievment DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCAchievment ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCAchievment__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCAchievment, CCAchievment.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCAchievment__FieldAccessorTable; }
    }

    /// <summary>
    /// A message counts as complete only when task_id is present; the reward may be missing.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTaskId) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value itself is not used here.
      CalcSerializedSize();
      string[] field_names = _cCAchievmentFieldNames;
      if (hasTaskId) {
        // field_names[1] is "task_id" because of the sorted order, not because of the field
        // number.
        output.WriteInt32(1, field_names[1], TaskId);
      }
      if (hasReward) {
        output.WriteInt32(2, field_names[0], Reward);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; any other value is returned unchanged on later reads.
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
    /// Example: TaskId 5 and Reward 100 each need one tag byte and one value byte, 4 bytes in
    /// total. A negative int32 such as -1 is sign-extended to a ten-byte varint, so that field
    /// alone costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasTaskId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, TaskId);
      }
      if (hasReward) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Reward);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload hands its source to a new builder and returns BuildParsed; the
    /// extension-registry forms pass the registry on to the merge.
    /// </summary>
    public static CCAchievment ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CCAchievment ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CCAchievment ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CCAchievment ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CCAchievment ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CCAchievment ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so several messages can follow
    /// one another on one stream.
    /// </summary>
    public static CCAchievment ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CCAchievment ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CCAchievment ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CCAchievment ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private CCAchievment MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCAchievment prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCAchievment, Builder> {
      /// <summary>
      /// True while result is still shared with the default instance, a prototype or a built
      /// message; writes must copy first.
      /// </summary>
      private bool resultIsReadOnly;
      private CCAchievment result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(CCAchievment cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// The flag is cleared before MergeFrom(original), so the nested PrepareBuilder inside
      /// MergeFrom finds a writable result and returns without copying again.
      /// </summary>
      private CCAchievment PrepareBuilder() {
        if (resultIsReadOnly) {
          CCAchievment original = result;
          result = new CCAchievment();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CCAchievment MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared read-only result can be reused directly; a writable one is copied through
      /// MergeFrom so the clone and this builder stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCAchievment.Descriptor; }
      }
      
      public override CCAchievment DefaultInstanceForType {
        get { return global::zenradex.CCAchievment.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only as it is handed out, so further setters on this builder copy
      /// rather than change the returned message.
      /// </summary>
      public override CCAchievment BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCAchievment) {
          return MergeFrom((CCAchievment) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(CCAchievment other) {
        // Copies only the fields other has set, overwriting this builder's values, then merges
        // other's unknown fields.
        if (other == global::zenradex.CCAchievment.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTaskId) {
          TaskId = other.TaskId;
        }
        if (other.HasReward) {
          Reward = other.Reward;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Loops over tags until the input ends. A known tag writes straight into result, which
      /// PrepareBuilder has made writable. Other tags go into a lazily created unknown-field
      /// builder seeded from the current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input reports tag 0 plus a name; the name is mapped to the numeric tag, or
          // kept as an unknown field when it is not found.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCAchievmentFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCAchievmentFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(UnknownFields);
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
              // An end-group tag stops this message within an enclosing group. Unknown fields
              // gathered so far are stored before returning early.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // A task_id that appears twice in one input keeps the later value.
            case 8: {
              result.hasTaskId = input.ReadInt32(ref result.taskId_);
              break;
            }
            case 16: {
              result.hasReward = input.ReadInt32(ref result.reward_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Reads the flag straight from result without calling PrepareBuilder, so checking presence
      /// never forces a copy.
      /// </summary>
      public bool HasTaskId {
        get { return result.hasTaskId; }
      }
      public int TaskId {
        get { return result.TaskId; }
        set { SetTaskId(value); }
      }
      public Builder SetTaskId(int value) {
        PrepareBuilder();
        result.hasTaskId = true;
        result.taskId_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value to 0, so the field is omitted on write and
      /// IsInitialized becomes false.
      /// </summary>
      public Builder ClearTaskId() {
        PrepareBuilder();
        result.hasTaskId = false;
        result.taskId_ = 0;
        return this;
      }
      
      public bool HasReward {
        get { return result.hasReward; }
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
      /// <summary>
      /// Reward is optional, so clearing it only drops it from the output and the size.
      /// </summary>
      public Builder ClearReward() {
        PrepareBuilder();
        result.hasReward = false;
        result.reward_ = 0;
        return this;
      }
    }
    static CCAchievment() {
      // Referencing Archery.Descriptor runs the Archery type's static initialiser before this
      // message's descriptor members are used.
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }
  
}

#endregion


#pragma warning restore 1591, 0612
