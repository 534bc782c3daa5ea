/*
 * These equal the strings SymbologyParameter produces for OffOn.Disable and OffOn.Enable.
 */
namespace CallaTia.PdaApi
{
    public static class DataValue
    {
        public const string DISABLE = "0";
        public const string ENABLE = "1";
    }
}
