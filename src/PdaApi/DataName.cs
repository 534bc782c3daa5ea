/*
 * The extra keys under which SymbologyParameter sends the code ID, property and value.
 */
namespace CallaTia.PdaApi
{
	public static class DataName
	{
		public const string CODE_ID = "CODE_ID";
		public const string PROPERTY = "PROPERTY";
		public const string VALUE = "VALUE";
	}
}
