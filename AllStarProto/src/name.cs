/*
 * Defines two protobuf-net message contracts. sCNames holds a required version number and a
 * repeated list of sCName entries. sCRandName carries three independent repeated string fields:
 * names, male and female. Both keep any fields they do not declare in an extension object, so
 * those fields survive being read and written again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AllStarProto
{
  [Serializable, ProtoContract(Name = @"sCNames")]
  public class sCNames : IExtensible
  {
    private int _version;
    /// <summary>
    /// The list is created with the object and has no setter, so it is never null. Reading fills
    /// this same list in place, which appends to any entries already there.
    /// </summary>
    private readonly List<sCName> _datas = new List<sCName>();

    [ProtoMember(1, IsRequired = true, Name = @"version", DataFormat = DataFormat.TwosComplement)]
    public int version
    {
      get => _version;
      set => _version = value;
    }

    [ProtoMember(2, Name = @"datas", DataFormat = DataFormat.Default)]
    public List<sCName> datas => _datas;

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }


  [Serializable, ProtoContract(Name = @"sCRandName")]
  public class sCRandName : IExtensible
  {
    private readonly List<string> _names = new List<string>();

    [ProtoMember(1, Name = @"names", DataFormat = DataFormat.Default)]
    public List<string> names => _names;

    private readonly List<string> _male = new List<string>();

    [ProtoMember(2, Name = @"male", DataFormat = DataFormat.Default)]
    public List<string> male => _male;

    private readonly List<string> _female = new List<string>();

    [ProtoMember(3, Name = @"female", DataFormat = DataFormat.Default)]
    public List<string> female => _female;

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
