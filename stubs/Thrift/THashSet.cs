// Stand-in for the Thrift C# library (0.9.3 synchronous API): the set type that generated set<T> fields use.
using System.Collections.Generic;

namespace Thrift.Collections
{
	public class THashSet<T> : HashSet<T>
	{
	}
}
