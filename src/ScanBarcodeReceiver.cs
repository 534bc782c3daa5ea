/*
 * Handles scanner result broadcasts for one NLSMT_Scanner. It drops results while the owner is off
 * and switches the owner off while handling a result. It reads status, barcode text and type from
 * the intent extras and hands a non-empty barcode to the owner on a worker task. Each failure path
 * turns the owner back on, while after a successful delivery the owner is left off.
 */
using Android.Content;
using Cleverence;
using Cleverence.Barcoding;
using System;
using System.Threading.Tasks;

namespace CallaTia
{
    public class ScanBarcodeReceiver : BroadcastReceiver
    {
        private const string SCAN_STATUS_EXTRA= "SCAN_STATE";
        private const string FAILED_SCAN_STATUS_MESSAGE = "Barcode not found or scan failed";
        private const string SCAN_BARCODE1_EXTRA = "SCAN_BARCODE1";
        private const string SCAN_BARCODE2_EXTRA = "SCAN_BARCODE2";
        private const string SCAN_BARCODE_TYPE_EXTRA = "SCAN_BARCODE_TYPE";
        private const string SCAN_STATUS_OK = "ok";
        private const string GET_SCAN_RESULT_DATA_EXCEPTION_MESSAGE = "Error getting the scan result data";
        private const string SCAN_PROCESS_EXCEPTION_MESSAGE = "Error processing scan result";

        private NLSMT_Scanner _owner;
        public ScanBarcodeReceiver(NLSMT_Scanner owner)
        {
            _owner = owner;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            Log.LogCat("OnReceive Start");

            // This also drops results that arrive while a previous one is being handled, because
            // the owner is switched off just below.
            if (!_owner.IsTurnedOn)
                return;

            _owner.TurnOff();

            var result = string.Empty;

            var barcode = string.Empty;
            var barcode2 = string.Empty;
            var barType = -1;

            try
            {
                if (intent.HasExtra(SCAN_STATUS_EXTRA))
                    result = intent.GetStringExtra(SCAN_STATUS_EXTRA);

                // A missing status leaves result empty, which counts as a failure just like any
                // value other than "ok".
                if (result != SCAN_STATUS_OK)
                {
                    Log.LogCat(FAILED_SCAN_STATUS_MESSAGE);
                    Log.Write(FAILED_SCAN_STATUS_MESSAGE, Log.LogType.Debug);
                    _owner.TurnOn();
                    return;
                }

                if (intent.HasExtra(SCAN_BARCODE1_EXTRA))
                    barcode = intent.GetStringExtra(SCAN_BARCODE1_EXTRA);
                if (intent.HasExtra(SCAN_BARCODE2_EXTRA))
                    barcode2 = intent.GetStringExtra(SCAN_BARCODE2_EXTRA);
                if (intent.HasExtra(SCAN_BARCODE_TYPE_EXTRA))
                    barType = intent.GetIntExtra(SCAN_BARCODE_TYPE_EXTRA, -1);

            }
            catch (Exception e)
            {
                _owner.TurnOn();
                Log.LogCat(GET_SCAN_RESULT_DATA_EXCEPTION_MESSAGE);
                Log.Write(GET_SCAN_RESULT_DATA_EXCEPTION_MESSAGE, e);
            }

            // The first barcode extra wins, and the second is used only when the first is missing
            // or empty. barType stays -1 when no type extra was sent.
            var resultBarcode = string.IsNullOrEmpty(barcode) ? barcode2 : barcode;
            if (!string.IsNullOrEmpty(resultBarcode))
            {
                // Delivery runs off the broadcast thread, so OnReceive can return before the host
                // has handled the scan.
                Task.Run(() =>
                {
                    try
                    {
                        _owner.SendResultBarcodeData(resultBarcode, CallanexApi.CallanexApi.NativeToBarcodeType(resultBarcode, barType));
                        Log.LogCat("Barcode result processed");
                    }
                    catch(Exception e) {
                        // A failure in type mapping or delivery turns the owner back on so the
                        // next trigger press can scan.
                        _owner.TurnOn();
                        Log.LogCat(SCAN_PROCESS_EXCEPTION_MESSAGE);
                        Log.Write(SCAN_PROCESS_EXCEPTION_MESSAGE, e);
                    }
                });
            }
            else _owner.TurnOn();

            Log.LogCat("OnReceive End");
        }
    }
}
