/*
 * Shared code ID and property-name strings, which SymbologiesConfig uses in place of literals for
 * its EAN-13, PDF417 and DataMatrix entries.
 */
namespace CallaTia.PdaApi
{
    public static class CodeId_DataMatrix
    {
        public const string CODE_ID = "DM";
        public const string PROP_Enable = "Enable";
    }
        
    public static class CodeId_Ean13
    {
        public const string CODE_ID = "EAN13";
        public const string PROP_Enable = "Enable";
        public const string PROP_Digit_2 = "Digit2";
        public const string PROP_Digit_5 = "Digit5";
    }
        
    public static class CodeId_Pdf417
    {
        public const string CODE_ID = "PDF417";
        public const string PROP_Enable = "Enable";
    }
}
