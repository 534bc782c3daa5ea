namespace CallaTia.PdaApi
{
    /// <summary>
    /// The receiver on the device tells the two configuration kinds apart by these action strings.
    /// </summary>
    public static class IntentAction
    {
        /// <summary>
        /// Config parameters of barcode symbology
        /// </summary>
        public const string BARCODE_CFG = "ACTION_BARCODE_CFG";
        /// <summary>
        /// Config scanner parameters
        /// </summary>
        public const string BAR_SCANCFG = "ACTION_BAR_SCANCFG";
        /// <summary>
        /// Start a read
        /// </summary>
        public const string SCANNER_TRIG = "nlscan.action.SCANNER_TRIG";
        /// <summary>
        /// Stop a read
        /// </summary>
        public const string STOP_SCAN = "nlscan.action.STOP_SCAN";
    }
}
