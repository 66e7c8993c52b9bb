// Stand-in for the Thrift C# library (0.9.3 synchronous API): the headers a protocol writes before a
// struct, a field, a list, a set or a map.
namespace Thrift.Protocol
{
	public struct TStruct
	{
		public TStruct(string name)
			: this()
		{
			Name = name;
		}

		public string Name { get; set; }
	}

	public struct TField
	{
		public string Name { get; set; }
		public TType Type { get; set; }
		public short ID { get; set; }
	}

	public struct TList
	{
		public TList(TType elementType, int count)
			: this()
		{
			ElementType = elementType;
			Count = count;
		}

		public TType ElementType { get; set; }
		public int Count { get; set; }
	}

	public struct TSet
	{
		public TSet(TType elementType, int count)
			: this()
		{
			ElementType = elementType;
			Count = count;
		}

		public TType ElementType { get; set; }
		public int Count { get; set; }
	}

	public struct TMap
	{
		public TMap(TType keyType, TType valueType, int count)
			: this()
		{
			KeyType = keyType;
			ValueType = valueType;
			Count = count;
		}

		public TType KeyType { get; set; }
		public TType ValueType { get; set; }
		public int Count { get; set; }
	}
}
