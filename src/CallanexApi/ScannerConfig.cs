/*
 * Declares the scanner-wide settings as static ScannerParameter fields, each bound to an extra
 * name and a default value. The ScannerParameter constructor sends its value, so initializing this
 * class pushes every default to the device in the textual order of the fields. SetDefaultConfig
 * sends the same defaults again through the Value setter, which adds the type check and keeps a
 * field's old value when a send fails. ToggleTriggerKeysBinding switches the four trigger-key
 * settings together.
 */
namespace CallaTia.CallanexApi
{
    internal static class ScannerConfig
    {
        #region Scanner settings enumerations

        /// <summary>
        /// The numbers are explicit and skip 3, since Delay is 4.
        /// </summary>
        internal enum EnumTriggerMode
        {
            LevelMode = 0,
            Continuous = 1,
            Pulse = 2,
            Delay = 4
        }

        internal enum EnumScanMode
        {
            FillEditText = 1,
            SimulateKeyboard = 2,
            ApiOutput = 3
        }

        internal enum EnumEncoding
        {
            UTF_8 = 1,
            GBK = 2,
            ISO_8859_1 = 3,
            AUTO = 4,
            Other = 5,
            windows_1251 = 6
        }

        #endregion

        #region Scanner settings

        /// <summary>
        /// Building the field is enough to send EXTRA_SCAN_POWER with OffOn.Enable. The result of
        /// that first send is ignored, so Value reads Enable even if the send failed.
        /// </summary>
        public static ScannerParameter EnableScanner = new ScannerParameter("EXTRA_SCAN_POWER", typeof(OffOn), OffOn.Enable);

        public static ScannerParameter TriggerMode = new ScannerParameter("EXTRA_TRIG_MODE", typeof(EnumTriggerMode), EnumTriggerMode.LevelMode);

        public static ScannerParameter ScanMode = new ScannerParameter("EXTRA_SCAN_MODE", typeof(EnumScanMode), EnumScanMode.ApiOutput);

        public static ScannerParameter ScanFailBroadcast = new ScannerParameter("SEND_SCAN_FAIL_BROADCAST", typeof(OffOn), OffOn.Disable);

        public static ScannerParameter AutoEnter = new ScannerParameter("EXTRA_SCAN_AUTOENT", typeof(OffOn), OffOn.Disable);

        public static ScannerParameter NotifySound = new ScannerParameter("EXTRA_SCAN_NOTY_SND", typeof(OffOn), OffOn.Enable);

        public static ScannerParameter NotifyVibration = new ScannerParameter("EXTRA_SCAN_NOTY_VIB", typeof(OffOn), OffOn.Disable);

        public static ScannerParameter NotifyLED = new ScannerParameter("EXTRA_SCAN_NOTY_LED", typeof(OffOn), OffOn.Enable);

        /// <summary>
        /// Declared as long, so assignments must be long. ScanTimeOut.Value = 9000 (an int) throws
        /// InvalidCastException, which is why the casts appear here and in SetDefaultConfig.
        /// </summary>
        public static ScannerParameter ScanTimeOut = new ScannerParameter("SCAN_TIMEOUT", typeof(long), (long)9000);

        public static ScannerParameter ScanInterval = new ScannerParameter("SCAN_INTERVAL", typeof(long), (long)50);

        public static ScannerParameter MainTriggerMode = new ScannerParameter("TRIGGER_MODE_MAIN", typeof(OffOn), OffOn.Disable);

        public static ScannerParameter LeftTriggerMode = new ScannerParameter("TRIGGER_MODE_LEFT", typeof(OffOn), OffOn.Disable);

        public static ScannerParameter RightTriggerMode = new ScannerParameter("TRIGGER_MODE_RIGHT", typeof(OffOn), OffOn.Disable);

        public static ScannerParameter PistolGripTriggerMode = new ScannerParameter("TRIGGER_MODE_BLACK", typeof(OffOn), OffOn.Disable);

        public static ScannerParameter RepeatDelay = new ScannerParameter("NON_REPEAT_TIMEOUT", typeof(long), (long)100);

        public static ScannerParameter SwitchPrefix = new ScannerParameter("SCAN_PREFIX_ENABLE", typeof(OffOn), OffOn.Disable);

        public static ScannerParameter SwitchSuffix = new ScannerParameter("SCAN_SUFFIX_ENABLE", typeof(OffOn), OffOn.Disable);

        /// <summary>
        /// ScannerParameter itself does not reject an empty string, unlike SymbologyParameter.
        /// </summary>
        public static ScannerParameter Prefix = new ScannerParameter("SCAN_PREFIX", typeof(string), "");

        public static ScannerParameter Suffix = new ScannerParameter("SCAN_SUFFIX", typeof(string), "");

        public static ScannerParameter ScanEncoding = new ScannerParameter("SCAN_ENCODE", typeof(EnumEncoding), EnumEncoding.GBK);

        #endregion

        /// <summary>
        /// Reassigns all twenty settings to the defaults their fields were created with, one intent
        /// per assignment, in declaration order. A failed send is logged and leaves that field's
        /// previous value, and the sequence then continues with the next setting.
        /// </summary>
        internal static void SetDefaultConfig()
        {
            EnableScanner.Value = OffOn.Enable;
            TriggerMode.Value = EnumTriggerMode.LevelMode;
            ScanMode.Value = EnumScanMode.ApiOutput;
            ScanFailBroadcast.Value = OffOn.Disable;
            AutoEnter.Value = OffOn.Disable;
            NotifySound.Value = OffOn.Enable;
            NotifyVibration.Value = OffOn.Disable;
            NotifyLED.Value = OffOn.Enable;
            ScanTimeOut.Value = (long)9000;
            ScanInterval.Value = (long)50;
            MainTriggerMode.Value = OffOn.Disable;
            LeftTriggerMode.Value = OffOn.Disable;
            RightTriggerMode.Value = OffOn.Disable;
            PistolGripTriggerMode.Value = OffOn.Disable;
            RepeatDelay.Value = (long)100;
            SwitchPrefix.Value = OffOn.Disable;
            SwitchSuffix.Value = OffOn.Disable;
            Prefix.Value = "";
            Suffix.Value = "";
            ScanEncoding.Value = EnumEncoding.GBK;
        }

        /// <summary>
        /// true gives OffOn.Enable for all four trigger fields and false gives OffOn.Disable. Each
        /// assignment is a separate intent, so a single failure can leave the four out of step.
        /// </summary>
        internal static void ToggleTriggerKeysBinding(bool enable)
        {
            OffOn offOn = enable ? OffOn.Enable : OffOn.Disable;
            MainTriggerMode.Value = offOn;
            LeftTriggerMode.Value = offOn;
            RightTriggerMode.Value = offOn;
            PistolGripTriggerMode.Value = offOn;
        }
    }
}
