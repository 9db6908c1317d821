/*
 * Defines an immutable game-state message with wind speed, a type code, an x/y/z position and an x
 * speed, and a mutable builder that produces it. Values enter through the builder's setters,
 * through a merge from another message, or by parsing wire data keyed by tag or, for named input,
 * by field name. Building hands the builder's object out as the message and marks it read-only.
 * Any later change to the builder first copies it. Serialization writes only fields whose has-flag
 * is set, in field-number order, and caches the byte size.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Messages
namespace zenradex {
  /// <summary>
  /// Each value pairs with a has-flag, so an explicit 0 and an unset field stay distinct on the
  /// wire and in HasX checks.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CCGameData : pb::GeneratedMessage<CCGameData, CCGameData.Builder> {
    /// <summary>
    /// Private so instances come only from the builder or from the shared default.
    /// </summary>
    private CCGameData() { }
    /// <summary>
    /// Shared empty message: every has-flag is false, so it serializes to nothing but its (empty)
    /// unknown fields.
    /// </summary>
    private static readonly CCGameData defaultInstance = new CCGameData().MakeReadOnly();

    /// <summary>
    /// Kept in ordinal sort order because MergeFrom looks names up with Array.BinarySearch;
    /// reordering without re-sorting breaks name lookup.
    /// </summary>
    private static readonly string[] _cCGameDataFieldNames = new string[] { "posx", "posy", "posz", "speedx", "type", "wind_speed" };
    /// <summary>
    /// Parallel to the name array. Each tag is (field number &lt;&lt; 3) | wire type, e.g. posx is
    /// field 3 as a 32-bit float: (3 &lt;&lt; 3) | 5 = 29, and type is field 2 as a varint: (2
    /// &lt;&lt; 3) | 0 = 16.
    /// </summary>
    private static readonly uint[] _cCGameDataFieldTags = new uint[] { 29, 37, 45, 53, 16, 13 };

    /// <summary>
    /// The numbers are fixed wire identifiers; changing one makes old and new data disagree on the
    /// field.
    /// </summary>
    public const int WindSpeedFieldNumber = 1;
    private bool hasWindSpeed;
    private float windSpeed_;
    public bool HasWindSpeed {
      get { return hasWindSpeed; }
    }
    public float WindSpeed {
      get { return windSpeed_; }
    }

    public const int TypeFieldNumber = 2;
    private bool hasType;
    private int type_;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
    }

    public const int PosxFieldNumber = 3;
    private bool hasPosx;
    private float posx_;
    public bool HasPosx {
      get { return hasPosx; }
    }
    public float Posx {
      get { return posx_; }
    }

    public const int PosyFieldNumber = 4;
    private bool hasPosy;
    private float posy_;
    public bool HasPosy {
      get { return hasPosy; }
    }
    public float Posy {
      get { return posy_; }
    }

    public const int PoszFieldNumber = 5;
    private bool hasPosz;
    private float posz_;
    public bool HasPosz {
      get { return hasPosz; }
    }
    public float Posz {
      get { return posz_; }
    }

    public const int SpeedxFieldNumber = 6;
    private bool hasSpeedx;
    private float speedx_;
    public bool HasSpeedx {
      get { return hasSpeedx; }
    }
    public float Speedx {
      get { return speedx_; }
    }

    public static CCGameData DefaultInstance {
      get { return defaultInstance; }
    }

    public override CCGameData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CCGameData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::zenradex.Archery.internal__static_zenradex_CCGameData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CCGameData, CCGameData.Builder> InternalFieldAccessors {
      get { return global::zenradex.Archery.internal__static_zenradex_CCGameData__FieldAccessorTable; }
    }

    /// <summary>
    /// No field is checked, so a message with any combination of fields set, including none, counts
    /// as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Calling the size calculation first fills the size cache before any bytes are written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The name array is alphabetical, not numeric, so each write picks the matching index, e.g.
      // wind_speed (field 1) is at index 5.
      string[] field_names = _cCGameDataFieldNames;
      if (hasWindSpeed) {
        output.WriteFloat(1, field_names[5], WindSpeed);
      }
      if (hasType) {
        output.WriteInt32(2, field_names[4], Type);
      }
      if (hasPosx) {
        output.WriteFloat(3, field_names[0], Posx);
      }
      if (hasPosy) {
        output.WriteFloat(4, field_names[1], Posy);
      }
      if (hasPosz) {
        output.WriteFloat(5, field_names[2], Posz);
      }
      if (hasSpeedx) {
        output.WriteFloat(6, field_names[3], Speedx);
      }
      // Fields kept from parsing that this type does not recognize are written back out after the
      // known ones.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; any other value is returned as is without recomputing.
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
    /// Worked size: with all six fields set and Type = 1, each float takes a 1-byte tag plus 4
    /// bytes (5 × 5 = 25) and Type takes 1 tag byte plus 1 varint byte, giving 27 plus the
    /// unknown-field bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasWindSpeed) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, WindSpeed);
      }
      if (hasType) {
        // A negative Type is encoded as a 10-byte varint, so its size here is 11 rather than 2.
        size += pb::CodedOutputStream.ComputeInt32Size(2, Type);
      }
      if (hasPosx) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, Posx);
      }
      if (hasPosy) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, Posy);
      }
      if (hasPosz) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, Posz);
      }
      if (hasSpeedx) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, Speedx);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh builder, a merge of the input, then
    /// BuildParsed to hand back the message.
    /// </summary>
    public static CCGameData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CCGameData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CCGameData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CCGameData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CCGameData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CCGameData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so several messages can be read one after another from the same
    /// stream.
    /// </summary>
    public static CCGameData ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CCGameData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CCGameData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CCGameData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same object unchanged; immutability comes from the builder's read-only flag, not
    /// from anything set on the message.
    /// </summary>
    private CCGameData MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CCGameData prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder: it may point at a shared message and copies it only when a change is
    /// about to be made.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CCGameData, Builder> {
      /// <summary>
      /// True while result may be shared (the default instance, a prototype or an already built
      /// message), so it must not be written in place.
      /// </summary>
      private bool resultIsReadOnly;
      private CCGameData result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Shares the given message instead of copying it; the copy is made only on the first change.
      /// </summary>
      internal Builder(CCGameData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// On the first change after construction, Clear or a build, swaps in a new message and
      /// copies the old one's set fields into it, so the shared message is never altered.
      /// </summary>
      private CCGameData PrepareBuilder() {
        if (resultIsReadOnly) {
          CCGameData original = result;
          result = new CCGameData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CCGameData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of resetting fields, so no allocation happens
      /// until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders; a writable one must be copied, or the
      /// two builders would change one object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::zenradex.CCGameData.Descriptor; }
      }
      
      public override CCGameData DefaultInstanceForType {
        get { return global::zenradex.CCGameData.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the current object and marks it read-only, so a later setter call copies first
      /// and leaves the returned message unchanged.
      /// </summary>
      public override CCGameData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of another type go to the base merge; this type uses the field-by-field path
      /// below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CCGameData) {
          return MergeFrom((CCGameData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(CCGameData other) {
        // Reference check: the default has no fields set, so merging it would change nothing and
        // copying is skipped.
        if (other == global::zenradex.CCGameData.DefaultInstance) return this;
        // Only fields set in other are copied, and they overwrite this builder's values; unset
        // ones leave existing values alone.
        PrepareBuilder();
        if (other.HasWindSpeed) {
          WindSpeed = other.WindSpeed;
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasPosx) {
          Posx = other.Posx;
        }
        if (other.HasPosy) {
          Posy = other.Posy;
        }
        if (other.HasPosz) {
          Posz = other.Posz;
        }
        if (other.HasSpeedx) {
          Speedx = other.Speedx;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group; a field
      /// seen twice keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognized field shows up, seeded from the unknown fields
        // already held, so plain input adds no allocation.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input keyed by field name; the name is turned into
          // its tag, e.g. "posz" is at index 2 and maps to tag 45.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cCGameDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cCGameDataFieldTags[field_ordinal];
            else {
              // A name not in the list is stored as an unknown field and reading moves on to the
              // next tag.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is invalid input and stops the parse with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Marks the end of this message when it is embedded as a group; collected unknown
              // fields are saved before returning.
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
            // ReadFloat reports whether a value was read, and that result becomes the has-flag.
            case 13: {
              result.hasWindSpeed = input.ReadFloat(ref result.windSpeed_);
              break;
            }
            case 16: {
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
            case 29: {
              result.hasPosx = input.ReadFloat(ref result.posx_);
              break;
            }
            case 37: {
              result.hasPosy = input.ReadFloat(ref result.posy_);
              break;
            }
            case 45: {
              result.hasPosz = input.ReadFloat(ref result.posz_);
              break;
            }
            case 53: {
              result.hasSpeedx = input.ReadFloat(ref result.speedx_);
              break;
            }
          }
        }
        
        // The unknown fields are stored only once reading ends, so a parse that stops with an
        // exception does not replace the existing set.
        if (unknownFields != null) {
          UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasWindSpeed {
        get { return result.hasWindSpeed; }
      }
      public float WindSpeed {
        get { return result.WindSpeed; }
        set { SetWindSpeed(value); }
      }
      /// <summary>
      /// Every setter copies on write first, then sets both the value and its has-flag; setters
      /// return the builder so calls can be chained.
      /// </summary>
      public Builder SetWindSpeed(float value) {
        PrepareBuilder();
        result.hasWindSpeed = true;
        result.windSpeed_ = value;
        return this;
      }
      /// <summary>
      /// Every Clear method drops the has-flag, so WriteTo leaves the field out, and resets the
      /// value to 0.
      /// </summary>
      public Builder ClearWindSpeed() {
        PrepareBuilder();
        result.hasWindSpeed = false;
        result.windSpeed_ = 0F;
        return this;
      }
      
      public bool HasType {
        get { return result.hasType; }
      }
      public int Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = 0;
        return this;
      }
      
      public bool HasPosx {
        get { return result.hasPosx; }
      }
      public float Posx {
        get { return result.Posx; }
        set { SetPosx(value); }
      }
      public Builder SetPosx(float value) {
        PrepareBuilder();
        result.hasPosx = true;
        result.posx_ = value;
        return this;
      }
      public Builder ClearPosx() {
        PrepareBuilder();
        result.hasPosx = false;
        result.posx_ = 0F;
        return this;
      }
      
      public bool HasPosy {
        get { return result.hasPosy; }
      }
      public float Posy {
        get { return result.Posy; }
        set { SetPosy(value); }
      }
      public Builder SetPosy(float value) {
        PrepareBuilder();
        result.hasPosy = true;
        result.posy_ = value;
        return this;
      }
      public Builder ClearPosy() {
        PrepareBuilder();
        result.hasPosy = false;
        result.posy_ = 0F;
        return this;
      }
      
      public bool HasPosz {
        get { return result.hasPosz; }
      }
      public float Posz {
        get { return result.Posz; }
        set { SetPosz(value); }
      }
      public Builder SetPosz(float value) {
        PrepareBuilder();
        result.hasPosz = true;
        result.posz_ = value;
        return this;
      }
      public Builder ClearPosz() {
        PrepareBuilder();
        result.hasPosz = false;
        result.posz_ = 0F;
        return this;
      }
      
      public bool HasSpeedx {
        get { return result.hasSpeedx; }
      }
      public float Speedx {
        get { return result.Speedx; }
        set { SetSpeedx(value); }
      }
      public Builder SetSpeedx(float value) {
        PrepareBuilder();
        result.hasSpeedx = true;
        result.speedx_ = value;
        return this;
      }
      public Builder ClearSpeedx() {
        PrepareBuilder();
        result.hasSpeedx = false;
        result.speedx_ = 0F;
        return this;
      }
    }
    /// <summary>
    /// The ReferenceEquals result is discarded; the call only touches Archery.Descriptor so that
    /// class is initialized before this type's descriptor and accessor table are used.
    /// </summary>
    static CCGameData() {
      object.ReferenceEquals(global::zenradex.Archery.Descriptor, null);
    }
  }
  
}

#endregion


#pragma warning restore 1591, 0612
