/*
 * Binds a fresh service per instance with the plug-in bind intent, keeps its scanner, and queues
 * each Scanned barcode and type so tests can wait on them with a timeout.
 */
using Android.Content;
using Cleverence.Barcoding;
using Device;
using System.Collections.Concurrent;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CallaTia.Tests
{
    /// <summary>
    /// Binds the plug-in's service as the host does, beside one scan engine for the process.
    /// </summary>
    class Plugin
    {
        /// <summary>
        /// One engine serves the whole process; tests share it and static config, which is why the
        /// assembly turns off test parallelism.
        /// </summary>
        public static readonly ScanEngine Engine = new ScanEngine();
        public static readonly Intent BindIntent = new Intent("com.cleverence.intent.barcodeDevicePlugin");

        public readonly NLSMT_Service Service = new NLSMT_Service();
        public readonly NLSMT_Scanner Scanner;
        public readonly BlockingCollection<(string Barcode, BarcodeType Type)> Scans = new();

        public Plugin(bool initialize = true)
        {
            // The cast throws InvalidCastException if the bound scanner is not an NLSMT_Scanner.
            Scanner = (NLSMT_Scanner)Service.OnBind(BindIntent).Scanner;
            Scanner.Scanned += (barcode, type) => Scans.Add((barcode, type));
            // With initialize: false a test gets the bound scanner without Initialize sending its
            // defaults.
            if (initialize)
                Scanner.Initialize();
        }

        public static string Symbology(string codeId, string property) => Engine.BarcodeConfig[(codeId, property)];
    }
}
