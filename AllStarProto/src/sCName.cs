/*
 * Defines one protobuf-net message, sCName, whose three string members are all optional, so an
 * empty message is valid and each member reads as an empty string when absent. Presence of each
 * string is kept in its backing field being null or not, and the Specified flags and
 * ShouldSerialize methods expose that state to callers and the serializer.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace AllStarProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCName")]
  public class sCName : global::ProtoBuf.IExtensible
  {
    public sCName() {}
    
    private string _name;
    /// <summary>
    /// A null backing field means absent; assigning null through the property removes the member
    /// from the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Setting true on an unset name stores an empty string so it is written; setting false
      // clears it to null; repeating the current state changes nothing.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private string _male;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"male", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string male
    {
      get { return _male ?? ""; }
      set { _male = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maleSpecified
    {
      get { return _male != null; }
      set { if (value == (_male == null)) _male = value ? this.male : null; }
    }
    private bool ShouldSerializemale() { return maleSpecified; }
    private void Resetmale() { maleSpecified = false; }

    private string _female;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"female", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string female
    {
      get { return _female ?? ""; }
      set { _female = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool femaleSpecified
    {
      get { return _female != null; }
      set { if (value == (_female == null)) _female = value ? this.female : null; }
    }
    private bool ShouldSerializefemale() { return femaleSpecified; }
    private void Resetfemale() { femaleSpecified = false; }

    /// <summary>
    /// Keeps fields read from the wire whose numbers are not 1, 2 or 3.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
