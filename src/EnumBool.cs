/// <summary>
/// A yes/no value in the server info popup's XML ("True" or "False").
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum EnumBool
{
	True,
	False
}
