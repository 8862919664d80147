using System.IO;
using System.Xml.Serialization;

namespace N2O.Util
{
	/// <summary>
	/// Objects read from XML text, as the server's configurations send them.
	/// </summary>
	public static class XmlSerialization
	{
		public static T DeserializeXml<T>(this string xml)
		{
			var serializer = new XmlSerializer(typeof(T));
			using (var reader = new StringReader(xml))
			{
				return (T)serializer.Deserialize(reader);
			}
		}
	}
}
