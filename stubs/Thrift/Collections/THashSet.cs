// Stand-in for the Thrift C# runtime: the set type of generated code.
using System;
using System.Collections.Generic;

namespace Thrift.Collections
{
	[Serializable]
	public class THashSet<T> : HashSet<T>
	{
		public THashSet() { }

		public THashSet(IEnumerable<T> items) : base(items) { }
	}
}
