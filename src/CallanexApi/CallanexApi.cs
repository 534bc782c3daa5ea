/*
 * Wraps the scan engine's broadcast interface. Init stores the context that Sender uses for every
 * broadcast, so Init must run before StartScan, StopScan or any setting is sent; until then each
 * send is dropped and an error is logged. StartScan and StopScan broadcast the trigger and stop
 * actions with no extras, and the read's result arrives later as a separate broadcast.
 * BarcodeTypeToParam and NativeToBarcodeType translate between the host's barcode types and the
 * engine's parameters and result type numbers. The second reads the current UPC-E expansion
 * setting so it can tell add-on results apart by their length.
 */
using Android.Content;
using Cleverence;
using Cleverence.Barcoding;
using CallaTia.PdaApi;
using System.Collections.Generic;

namespace CallaTia.CallanexApi
{
    /// <summary>
    /// Entry to the terminal's scan engine: keeps the context the broadcasts go through, starts and
    /// stops a read, and maps barcode types to the engine's symbologies and back.
    /// </summary>
    internal static class CallanexApi
    {
        /// <summary>
        /// Set only by Init and null until then; Sender reads it on each send, so a later Init
        /// redirects all following broadcasts.
        /// </summary>
        internal static Context Context { get; private set; }

        /// <summary>
        /// Init can be called more than once: a later call simply replaces the stored context, and
        /// nothing is unregistered or reset.
        /// </summary>
        internal static void Init(Context context)
        {
            Log.Write("CallanexApi Init", Log.LogType.Debug);
            Context = context;
        }

        /// <summary>
        /// The result of SendIntent is ignored here, so a failed or context-less send is only
        /// visible in the log, and the caller cannot tell that no read started.
        /// </summary>
        internal static void StartScan()
        {
            Sender.SendIntent(IntentAction.SCANNER_TRIG, new KeyValuePair<string, object>[0]);
        }

        /// <summary>
        /// Like StartScan, this sends no extras and drops the send result.
        /// </summary>
        internal static void StopScan()
        {
            Sender.SendIntent(IntentAction.STOP_SCAN, new KeyValuePair<string, object>[0]);
        }

        /// <summary>
        /// The parameter that switches this type on the terminal.
        /// </summary>
        /// <returns>null where the terminal has no switch for the type (the _Emu types, FIM)</returns>
        internal static SymbologyParameter BarcodeTypeToParam(BarcodeType type)
        {
            // Several types share one switch: EAN128 and GS1_128 both return
            // SymbologiesConfig.EAN128.Enabled, so disabling either one turns off both. The
            // supplemental types return the add-on digit parameters of UPC-E or UPC-A, not a
            // parameter of their own. Every type not listed, including each _Emu type, FIM and
            // Unknown, falls to null.
            return type switch
            {
                BarcodeType.Code128 => SymbologiesConfig.Code128.Enabled,
                BarcodeType.EAN128 => SymbologiesConfig.EAN128.Enabled,
                BarcodeType.GS1_128 => SymbologiesConfig.EAN128.Enabled,
                BarcodeType.AIM_128 => SymbologiesConfig.AIM128.Enabled,
                BarcodeType.EAN8 => SymbologiesConfig.EAN8.Enabled,
                BarcodeType.EAN13 => SymbologiesConfig.EAN13.Enabled,
                BarcodeType.UPCE => SymbologiesConfig.UPCE.Enabled,
                BarcodeType.UPCESupplemental2 => SymbologiesConfig.UPCE.AddOns.Digit2,
                BarcodeType.UPCESupplemental5 => SymbologiesConfig.UPCE.AddOns.Digit5,
                BarcodeType.UPCA => SymbologiesConfig.UPCA.Enabled,
                BarcodeType.UPCASupplemental2 => SymbologiesConfig.UPCA.AddOns.Digit2,
                BarcodeType.UPCASupplemental5 => SymbologiesConfig.UPCA.AddOns.Digit5,
                BarcodeType.ISBN10 => SymbologiesConfig.ISBN.Enabled,
                BarcodeType.ISSN => SymbologiesConfig.ISSN.Enabled,
                BarcodeType.Code39 => SymbologiesConfig.Code39.Enabled,
                BarcodeType.Code93 => SymbologiesConfig.Code93.Enabled,
                BarcodeType.Codabar => SymbologiesConfig.Codabar.Enabled,
                BarcodeType.Interleaved2of5 => SymbologiesConfig.Interleaved2of5.Enabled,
                BarcodeType.ITF6 => SymbologiesConfig.ITF6.Enabled,
                BarcodeType.ITF14 => SymbologiesConfig.ITF14.Enabled,
                BarcodeType.Standard2of5 => SymbologiesConfig.Standart25.Enabled,
                BarcodeType.Matrix2of5 => SymbologiesConfig.Matrix2of5.Enabled,
                BarcodeType.Industrial2of5 => SymbologiesConfig.Industrial25.Enabled,
                BarcodeType.Code11 => SymbologiesConfig.Code11.Enabled,
                BarcodeType.MSI_Plessey => SymbologiesConfig.MSI_Plessey.Enabled,
                BarcodeType.Plessey => SymbologiesConfig.Plessey.Enabled,
                BarcodeType.GS1_DataBar => SymbologiesConfig.GS1_DataBar.Enabled,
                BarcodeType.PDF417 => SymbologiesConfig.PDF417.Enabled,
                BarcodeType.Micro_PDF417 => SymbologiesConfig.MicroPDF417.Enabled,
                BarcodeType.QR => SymbologiesConfig.QR.Enabled,
                BarcodeType.Micro_QR => SymbologiesConfig.MicroQR.Enabled,
                BarcodeType.Aztec => SymbologiesConfig.Aztec.Enabled,
                BarcodeType.DataMatrix => SymbologiesConfig.DataMatrix.Enabled,
                BarcodeType.ChineseSensible => SymbologiesConfig.ChineseSensibleCode.Enabled,
                _ => null
            };
        }

        /// <summary>
        /// The barcode type of a scan result.
        /// </summary>
        /// <param name="barcode">The data read; its length tells UPC add-ons apart</param>
        /// <param name="type">SCAN_BARCODE_TYPE of the result, -1 when unknown</param>
        internal static BarcodeType NativeToBarcodeType(string barcode, int type)
        {
            // Types 9 and 10 are handled before the lookup table because the length of the data,
            // not the type number alone, decides between the plain code and its add-on variants.
            switch (type)
            {
                // For example, with expansion to UPC-A on, the plain length is 12, so 14
                // characters give Supplemental2 and 17 give Supplemental5. With expansion off, the
                // lengths are 8, 10 and 13. Any other length gives plain UPCE.
                case 9:
                    //Plain UPC-E is 8 digits, or 12 while it is expanded to UPC-A
                    var upceLength = Equals(SymbologiesConfig.UPCE.MsgToupca.Value, OffOn.Enable) ? 12 : 8;
                    if (barcode.Length == upceLength + 2) return BarcodeType.UPCESupplemental2;
                    if (barcode.Length == upceLength + 5) return BarcodeType.UPCESupplemental5;
                    return BarcodeType.UPCE;
                // UPC-A is 12 digits, so 12+2 and 12+5 mark the add-ons. Any other length,
                // including a malformed one, gives plain UPCA.
                case 10:
                    if (barcode.Length == 14) return BarcodeType.UPCASupplemental2;
                    if (barcode.Length == 17) return BarcodeType.UPCASupplemental5;
                    return BarcodeType.UPCA;
            }
            // -1 and every number not listed here, such as 1, 6 or 15, give Unknown. The numbers
            // 30, 31 and 32 all give GS1_DataBar.
            return type switch
            {
                2 => BarcodeType.Code128,
                3 => BarcodeType.EAN128,
                4 => BarcodeType.AIM_128,
                5 => BarcodeType.GS1_128,
                7 => BarcodeType.EAN8,
                8 => BarcodeType.EAN13,
                11 => BarcodeType.ISBN10,
                12 => BarcodeType.ISSN,
                13 => BarcodeType.Code39,
                14 => BarcodeType.Code93,
                16 => BarcodeType.Codabar,
                17 => BarcodeType.Interleaved2of5,
                18 => BarcodeType.ITF6,
                19 => BarcodeType.ITF14,
                23 => BarcodeType.Standard2of5,
                24 => BarcodeType.Matrix2of5,
                25 => BarcodeType.Industrial2of5,
                27 => BarcodeType.Code11,
                28 => BarcodeType.MSI_Plessey,
                29 => BarcodeType.Plessey,
                30 or 31 or 32 => BarcodeType.GS1_DataBar,
                256 => BarcodeType.PDF417,
                257 => BarcodeType.Micro_PDF417,
                258 => BarcodeType.QR,
                259 => BarcodeType.Micro_QR,
                260 => BarcodeType.Aztec,
                261 => BarcodeType.DataMatrix,
                263 => BarcodeType.ChineseSensible,
                _ => BarcodeType.Unknown
            };
        }
    }
}
