// Stand-in for the terminal's scan engine (a device): it keeps the settings it is sent, starts and ends a read
// on the trigger broadcasts, and answers a read with the result broadcast.
using Android.Content;
using System.Collections.Generic;

namespace Device
{
    public class ScanEngine : Context
    {
        /// <summary>Each ACTION_BAR_SCANCFG extra last sent.</summary>
        public Dictionary<string, object> ScannerConfig { get; } = new();
        /// <summary>Each ACTION_BARCODE_CFG value last sent, by CODE_ID and PROPERTY.</summary>
        public Dictionary<(string CodeId, string Property), string> BarcodeConfig { get; } = new();
        public bool Reading { get; private set; }

        public ScanEngine()
        {
            var receiver = new Receiver(this);
            foreach (var action in new[] { "ACTION_BAR_SCANCFG", "ACTION_BARCODE_CFG", "nlscan.action.SCANNER_TRIG", "nlscan.action.STOP_SCAN" })
                RegisterReceiver(receiver, new IntentFilter(action));
        }

        /// <summary>A label in front of the window: read while a read is on.</summary>
        public void Read(string data, int typeNumber)
        {
            if (!Reading)
                return;
            Reading = false;
            SendBroadcast(new Intent("nlscan.action.SCANNER_RESULT").PutExtra("SCAN_STATE", "ok").PutExtra("SCAN_BARCODE1", data).PutExtra("SCAN_BARCODE_TYPE", typeNumber));
        }

        void Receive(Intent intent)
        {
            lock (this)
                switch (intent.Action)
                {
                    case "ACTION_BAR_SCANCFG":
                        foreach (var extra in intent.Extras)
                            ScannerConfig[extra.Key] = extra.Value;
                        break;
                    case "ACTION_BARCODE_CFG":
                        BarcodeConfig[(intent.GetStringExtra("CODE_ID"), intent.GetStringExtra("PROPERTY"))] = intent.GetStringExtra("VALUE");
                        break;
                    default:
                        Reading = intent.Action == "nlscan.action.SCANNER_TRIG";
                        break;
                }
        }

        class Receiver : BroadcastReceiver
        {
            readonly ScanEngine engine;

            public Receiver(ScanEngine engine) { this.engine = engine; }

            public override void OnReceive(Context context, Intent intent) => engine.Receive(intent);
        }
    }
}
