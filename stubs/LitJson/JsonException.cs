// Stand-in for LitJson: the error JsonMapper throws on text that is not JSON or does not fit the asked type.
using System;

namespace LitJson
{
	public class JsonException : Exception
	{
		public JsonException(string message)
			: base(message)
		{
		}
	}
}
