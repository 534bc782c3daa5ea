/*
 * Exported service the barcode host binds to, creating the device description and scanner objects
 * for this terminal. CreateRemoteBarcodeDevice picks the device class from the lower-cased Android
 * model name. CreateRemoteBarcodeScanner builds NLSMT_Scanner with the service as its context. A
 * construction failure is logged and returned as null instead of an exception. The service stops
 * itself when the host unbinds.
 */
using Android.App;
using Android.Content;
using Cleverence;
using Cleverence.Barcoding.Remote;

namespace CallaTia
{
    //Сервису нужна permission PluginPermission, иначе ZalvaVik его не увидит - https://stackoverflow.com/questions/14765250/android-custom-permission-always-denied

    [Service(Name = "cleverence.com.plugin.callatia_barcodescanner", Exported = true, Permission = "com.cleverence.PluginPermission"), IntentFilter(new[] { "com.cleverence.intent.barcodeDevicePlugin" })]
    class NLSMT_Service : RemoteBarcodeDeviceService
    {
        public const string TAG = "CallaTia";
        // Compared against the lower-cased Build.Model, so a model reported as "NLS-MT66" matches
        // NLS_MT_66.
        public const string NLS_MT_66 = "nls-mt66";
        public const string NLS_MT_67 = "nls-mt67";
        public const string NLS_MT_90 = "nls-mt90";
        protected override RemoteBarcodeDeviceBase CreateRemoteBarcodeDevice()
        {
            Log.Write("CreateRemoteBarcodeDevice Start", Cleverence.Log.LogType.Debug);
            try
            {
                // Example: model "NLS-MT90" becomes "nls-mt90" and selects
                // NLSMT_90_MobileComputer. Any model not matched, including nls-mt67, gets the
                // base NLSMT_MobileComputer.
                var deviceModel = Android.OS.Build.Model.ToLower();
                switch (deviceModel)
                {
                    case NLS_MT_66:
                        try
                        {
                            return new NLSMT_66_MobileComputer();
                        }
                        catch (System.Exception ex)
                        {
                            var msg = "NLSMT_66_MobileComputer creating failed.";
                            Log.Write(msg, ex, Cleverence.Log.LogType.Error);
                        }
                        // After a failed construction, break leaves the switch and ends in the
                        // null return below.
                        break;

                    case NLS_MT_90:
                        try
                        {
                            return new NLSMT_90_MobileComputer();
                        }
                        catch (System.Exception ex)
                        {
                            var msg = "NLSMT_90_MobileComputer creating failed.";
                            Log.Write(msg, ex, Cleverence.Log.LogType.Error);
                        }
                        break;

                    case NLS_MT_67:
                    default:
                        try
                        {
                            return new NLSMT_MobileComputer();
                        }
                        catch (System.Exception ex)
                        {
                            var msg = "NLSMT65MobileComputer creating failed.";
                            Log.Write(msg, ex, Cleverence.Log.LogType.Error);
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                var msg = " CreateRemoteBarcodeDevice End Null";
                Log.Write(msg, ex, Cleverence.Log.LogType.Error);
            }

            // Reached only after a construction failure has been logged.
            return null;
        }
        protected override RemoteBarcodeScannerBase CreateRemoteBarcodeScanner()
        {
            Log.Write("CallaTia CreateRemoteBarcodeScanner Start", Cleverence.Log.LogType.Debug);
            try
            {
                Log.Write("NLSMT_Scanner creating.", Cleverence.Log.LogType.Debug);
                // The service itself is the context the scanner uses for receivers, preferences
                // and starting the settings activity.
                return new NLSMT_Scanner(this);
            }
            catch (System.Exception ex)
            {
                Log.Write("NLSMT_Scanner creating failed.", ex, Cleverence.Log.LogType.Error);
            }

            return null;
        }

        public override bool OnUnbind(Intent intent)
        {
            // The service stops itself on unbind instead of staying alive between host bindings.
            StopSelf();
            return base.OnUnbind(intent);
        }
    }
}
