/*
 * Defines a protocol-buffer request message with a required user id string and int type, plus an
 * optional round, three float aim coordinates and an arrow index, along with the Builder that sets
 * them. The Builder keeps result shared until the first change and then copies it, so a message
 * returned by BuildPartial is not changed by later setter calls.
 * Builder.MergeFrom(ICodedInputStream) decodes input tag by tag into result. WriteTo encodes the
 * present fields in field-number order from 1 to 7, and CalcSerializedSize adds up the same fields
 * and caches the total.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace zenradex {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCPVPRequest : pb::GeneratedMessage<CCPVPRequest, CCPVPRequest.Builder> {
    private CCPVPRequest() { }
    /// <summary>
    /// Empty shared instance. Builders start from it marked read-only, so it is copied before any
    /// field is set.
    /// </summary>
    private static readonly CCPVPRequest defaultInstance = new CCPVPRequest().MakeReadOnly();
    /// <summary>
    /// Names sorted ordinally for Array.BinarySearch in MergeFrom. A new field needs its name
    /// inserted in sorted position and its tag inserted at the same index in
    /// _cCPVPRequestFieldTags.
    /// </summary>
    private static readonly string[] _cCPVPRequestFieldNames = new string[] { "aimPx", "aimPy", "aimPz", "arrow_index", "round", "type", "user_id" };
    /// <summary>
    /// Tags at the matching indexes. Floats use wire type 5 (fixed 32-bit), so aimPx, field 4, is 4
    /// &lt;&lt; 3 | 5 = 37. Integers use wire type 0, so arrow_index is 7 &lt;&lt; 3 = 56. user_id
    /// is a string, so it is 1 &lt;&lt; 3 | 2 = 10.
    /// </summary>
    private static readonly uint[] _cCPVPRequestFieldTags = new uint[] { 37, 45, 53, 56, 24, 16, 10 };

    public static CCPVPRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCPVPRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCPVPRequest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCPVPRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCPVPRequest, CCPVPRequest.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCPVPRequest__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence is tracked apart from the value, so a Round of 0 that was set is written, while a
    /// Round that was never set is not.
    /// </summary>
    private bool hasUserId;
    /// <summary>
    /// The empty-string default keeps UserId non-null when the field is absent.
    /// </summary>
    private string userId_ = "";
    public bool HasUserId {
      get { return hasUserId; }
    }
    public string UserId {
      get { return userId_; }
    }

    private bool hasType;
    private int type_;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
    }

    private bool hasRound;
    private int round_;
    public bool HasRound {
      get { return hasRound; }
    }
    public int Round {
      get { return round_; }
    }

    private bool hasAimPx;
    /// <summary>
    /// Floats are stored and written as 32-bit values, with no range check or rounding in this
    /// class.
    /// </summary>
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

    /// <summary>
    /// user_id and type must both be set. A type of 0 still counts, because only the has flag is
    /// tested. The other five fields are optional.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserId) return false;
        if (!hasType) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes the total size and caches it before writing.
      int size = SerializedSize;
      string[] field_names = _cCPVPRequestFieldNames;
      if (hasUserId) {
        // Names come from the sorted table, so the field number and the index differ: user_id is
        // field 1 but index 6, and type is field 2 but index 5.
        output.WriteString(1, field_names[6], UserId);
      }
      if (hasType) {
        output.WriteInt32(2, field_names[5], Type);
      }
      if (hasRound) {
        output.WriteInt32(3, field_names[4], Round);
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
      // Unknown fields picked up while parsing are written after the seven known fields, so they
      // survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
    /// Adds the encoded size of each present field. For example, user_id "abc" plus type 2 gives (1
    /// tag + 1 length + 3 bytes) + (1 tag + 1 varint byte) = 7. Each float that is set adds 5
    /// bytes: 1 tag byte and 4 data bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserId);
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Type);
      }
      if (hasRound) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Round);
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
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Merges the bytes into a new builder and builds the message from that builder.
    /// </summary>
    public static CCPVPRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// Returns the instance unchanged. The Builder's resultIsReadOnly flag is what keeps a built
    /// message from being changed.
    /// </summary>
    private CCPVPRequest MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCPVPRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCPVPRequest, Builder> {
      /// <summary>
      /// True while result may be shared with a built message, a prototype or the default, so it
      /// must be copied before writing.
      /// </summary>
      private bool resultIsReadOnly;
      private CCPVPRequest result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Keeps a reference to cloneFrom. PrepareBuilder makes the actual copy on the first change.
      /// </summary>
      internal Builder(CCPVPRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Runs before each change. A shared result is replaced by a new message filled from the old
      /// one. The flag is cleared before MergeFrom, because MergeFrom calls back into
      /// PrepareBuilder and must not copy again.
      /// </summary>
      private CCPVPRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          CCPVPRequest original = result;
          result = new CCPVPRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Forces the copy, so whoever reads the message being built gets this builder's own
      /// instance.
      /// </summary>
      protected override CCPVPRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing at the shared default, not by editing result, so any message already
      /// built keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again by the clone. An unshared one is copied, so the two
      /// builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCPVPRequest.Descriptor; }
      }

      public override CCPVPRequest DefaultInstanceForType {
        get { return global::zenradex.CCPVPRequest.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared and returns it, so later setters copy first and the returned
      /// request keeps its values. IsInitialized is not checked, so user_id or type may be missing.
      /// </summary>
      public override CCPVPRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of another type goes to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCPVPRequest) {
          return MergeFrom((CCPVPRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field present in other overwrites the same field here, and absent fields leave this
      /// builder's values alone. Merging the default instance returns at once, without copying.
      /// </summary>
      public override Builder MergeFrom(CCPVPRequest other) {
        if (other == global::zenradex.CCPVPRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserId) {
          UserId = other.UserId;
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasRound) {
          Round = other.Round;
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
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Decodes tag by tag until the input ends or an end-group tag arrives. Fields with a known
      /// tag are read straight into result. Any other tag is kept in an unknown-field builder,
      /// created on first need from the current UnknownFields and stored back when parsing
      /// finishes.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that identifies fields by name reports tag 0 with the name. A matching name
          // becomes its numeric tag, so "round" at index 4 becomes tag 24.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCPVPRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCPVPRequestFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unmatched name is kept as an unknown field, and the loop goes on to the next
              // tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is rejected as malformed input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group, so parsing stops here
              // after storing any unknown fields.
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
              // Each read method fills the field by ref and returns whether it read a value, which
              // sets the matching has flag. If a field appears twice, the later value wins.
              result.hasUserId = input.ReadString(ref result.userId_);
              break;
            }
            case 16: {
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
            case 24: {
              result.hasRound = input.ReadInt32(ref result.round_);
              break;
            }
            // Tag 37 is read as four fixed bytes. The same field number sent with a different wire
            // type does not match any case here, falls to default and is kept as an unknown field.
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
          }
        }

        // Unknown fields are stored only if at least one was seen, so an input with none leaves
        // UnknownFields untouched.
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
        // Null is rejected, so userId_ never becomes null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserId = true;
        result.userId_ = value;
        return this;
      }

      public int Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      /// <summary>
      /// Any int is accepted, including 0 and negative values, and setting it marks type as present
      /// for IsInitialized.
      /// </summary>
      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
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
    }
    /// <summary>
    /// Reading Archery.Descriptor triggers that class's static setup, so the descriptor and
    /// accessor table this message returns exist before use. The comparison's result is unused.
    /// </summary>
    static CCPVPRequest() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }

  #endregion

}
