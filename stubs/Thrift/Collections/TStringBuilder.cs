// Stand-in for the Thrift C# runtime: builds the ToString text of generated structs.
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace Thrift.Collections
{
	public class TStringBuilder
	{
		private readonly StringBuilder sb;

		public TStringBuilder(string start)
		{
			sb = new StringBuilder(start);
		}

		/// <summary>Maps print as {key: value, ...}, other collections as [a, b], binary as hex, null as null.</summary>
		public TStringBuilder Append(object value)
		{
			if (value == null)
				sb.Append("null");
			else if (value is string s)
				sb.Append(s);
			else if (value is byte[] bytes)
				sb.Append(BitConverter.ToString(bytes).Replace("-", ""));
			else if (value is IDictionary map)
				AppendItems("{", "}", map.Keys, k => { Append(k); sb.Append(": "); Append(map[k]); });
			else if (value is IEnumerable items)
				AppendItems("[", "]", items, e => Append(e));
			else if (value is IFormattable f)
				sb.Append(f.ToString(null, CultureInfo.InvariantCulture));
			else
				sb.Append(value);
			return this;
		}

		private void AppendItems(string open, string close, IEnumerable items, Action<object> appendItem)
		{
			sb.Append(open);
			bool first = true;
			foreach (object item in items)
			{
				if (!first)
					sb.Append(", ");
				first = false;
				appendItem(item);
			}
			sb.Append(close);
		}

		public override string ToString()
		{
			return sb.ToString();
		}
	}
}
