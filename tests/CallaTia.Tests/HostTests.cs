/*
 * Drives the plug-in the way a host would. Each test binds a service through Plugin and works the
 * scanner by its public calls or by broadcasts through the shared Plugin.Engine. It then checks
 * what the engine recorded or what the Scanned event queued. Android.OS.Build and the engine are
 * static, so tests that turn the scanner on end with OnUnbind.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Cleverence.Barcoding;
using Cleverence.Barcoding.Perference.BarcodePreferenceActivity;
using Cleverence.Barcoding.Remote;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Xunit;

namespace CallaTia.Tests
{
    /// <summary>
    /// What the host does with the plug-in, through the service, the scanner and the broadcasts to the scan engine.
    /// </summary>
    public class HostTests
    {
        /// <summary>
        /// The key these tests press as the scan trigger: while the scanner is on, GlobalKeyDown
        /// with it starts the engine reading and GlobalKeyUp stops it.
        /// </summary>
        static readonly View.KeyEventArgs Trigger = new View.KeyEventArgs(Keycode.TvNetwork, new KeyEvent());
        /// <summary>
        /// Engine config keys for the four triggers: DisconnectFromDecoder must set each to 1, and
        /// ConnectToDecoder must set each back to 0.
        /// </summary>
        static readonly string[] TriggerModes = { "TRIGGER_MODE_MAIN", "TRIGGER_MODE_LEFT", "TRIGGER_MODE_RIGHT", "TRIGGER_MODE_BLACK" };

        /// <summary>
        /// Build model and serial are set before binding because the device is chosen by the time
        /// OnBind returns; they stay set for later tests, and the disabled test parallelism keeps
        /// this from racing.
        /// </summary>
        static RemoteBarcodeDeviceBase DeviceOf(string model, string serial)
        {
            Android.OS.Build.Model = model;
            Android.OS.Build.Serial = serial;
            return new NLSMT_Service().OnBind(Plugin.BindIntent).Device;
        }

        [Fact]
        public void Binding_gives_the_device_of_the_model()
        {
            var mt90 = DeviceOf("NLS-MT90", "MT90502WE8A00784");
            // The MT90 serial is kept whole here, while below the MT66 serial loses its leading
            // MT66.
            Assert.Equal("MT90-MT90502WE8A00784", mt90.GetModelAndCode());
            Assert.Equal("CALLANEX", mt90.GetManufacturer());
            Assert.False(mt90.HasArrows || mt90.HasKeyboard || mt90.HasNumericKeyboard);

            Assert.Equal("MT66-ABC123", DeviceOf("NLS-MT66", "MT66ABC123").GetModelAndCode());

            // The MT67, unlike the two above, gets an NLSMT_MobileComputer that reports a
            // keyboard.
            var other = DeviceOf("NLS-MT67", "MT67XYZ");
            Assert.Equal(typeof(NLSMT_MobileComputer), other.GetType());
            Assert.True(other.HasKeyboard);
        }

        [Fact]
        public void Initialize_sends_the_scanner_defaults_and_the_barcode_types()
        {
            // The engine is shared by every test, so its records are cleared first to show the
            // values below come from this Initialize.
            Plugin.Engine.ScannerConfig.Clear();
            Plugin.Engine.BarcodeConfig.Clear();
            new Plugin();
            Assert.Equal(3, Plugin.Engine.ScannerConfig["EXTRA_SCAN_MODE"]);
            Assert.Equal(0, Plugin.Engine.ScannerConfig["TRIGGER_MODE_MAIN"]);
            // The expected value is a boxed long, and a boxed int 9000 would not be equal to it,
            // so the type sent matters as well as the value.
            Assert.Equal(9000L, Plugin.Engine.ScannerConfig["SCAN_TIMEOUT"]);
            Assert.Equal("1", Plugin.Symbology("CODE128", "Enable"));
            Assert.Equal("1", Plugin.Symbology("UPCA", "Digit2"));
        }

        [Fact]
        public void Trigger_reads_and_the_host_gets_the_barcode()
        {
            var plugin = new Plugin();
            plugin.Scanner.TurnOn();
            plugin.Scanner.GlobalKeyDown(Trigger);
            Assert.True(Plugin.Engine.Reading);
            // Simulates the engine's result; the scan comes back through Scanned onto the queue,
            // so TryTake waits up to five seconds for it.
            Plugin.Engine.Read("4601234567893", 8);
            Assert.True(plugin.Scans.TryTake(out var scan, 5000));
            Assert.Equal(("4601234567893", BarcodeType.EAN13), scan);
            // A good read turns the scanner off, while the failed result below leaves it on and
            // queues nothing.
            Assert.False(plugin.Scanner.IsTurnedOn);

            plugin.Scanner.TurnOn();
            Plugin.Engine.SendBroadcast(new Intent("nlscan.action.SCANNER_RESULT").PutExtra("SCAN_STATE", "fail"));
            Assert.True(plugin.Scanner.IsTurnedOn);
            Assert.False(plugin.Scans.TryTake(out _, 200));

            plugin.Scanner.GlobalKeyDown(Trigger);
            plugin.Scanner.GlobalKeyUp(Trigger);
            Assert.False(Plugin.Engine.Reading);

            plugin.Scanner.TurnOff();
            plugin.Scanner.GlobalKeyDown(Trigger);
            Assert.False(Plugin.Engine.Reading);
            // After unbinding, this scanner no longer answers the engine's broadcasts, as the
            // unbind test shows.
            plugin.Service.OnUnbind(Plugin.BindIntent);
        }

        [Fact]
        public void Barcode_types_reach_the_terminal()
        {
            var plugin = new Plugin();
            // With true, enabling QR also turns off CODE128 and EAN13, which Initialize had sent
            // as enabled; EnableDefaultBarcodeTypes brings CODE128 back.
            plugin.Scanner.EnableBarcodeType(BarcodeType.QR, true);
            Assert.Equal("1", Plugin.Symbology("QR", "Enable"));
            Assert.Equal("0", Plugin.Symbology("CODE128", "Enable"));
            Assert.Equal("0", Plugin.Symbology("EAN13", "Enable"));

            plugin.Scanner.DisableBarcodeType(BarcodeType.QR);
            Assert.Equal("0", Plugin.Symbology("QR", "Enable"));

            plugin.Scanner.EnableDefaultBarcodeTypes();
            Assert.Equal("1", Plugin.Symbology("CODE128", "Enable"));
            plugin.Service.OnUnbind(Plugin.BindIntent);
        }

        [Fact]
        public void Saved_settings_come_back_and_the_next_scanner_loads_them()
        {
            new Plugin().Scanner.ShowSettings();
            var screen = Assert.IsType<SettingsActivity>(Activity.Top);
            Assert.Equal(ActivityFlags.PreviousIsTop | ActivityFlags.NewTask, screen.Intent.Flags);
            Assert.True(screen.Settings.Single(s => s.Type == BarcodeType.Code128).Value);
            screen.Settings.Single(s => s.Type == BarcodeType.Aztec).Value = false;
            screen.Save();

            // A second plug-in, never initialized, opens a fresh screen that must still show the
            // Aztec change saved by the first.
            new Plugin(initialize: false).Scanner.ShowSettings();
            var next = Assert.IsType<SettingsActivity>(Activity.Top);
            Assert.NotSame(screen, next);
            Assert.False(next.Settings.Single(s => s.Type == BarcodeType.Aztec).Value);
        }

        [Fact]
        public void Disconnect_hands_the_triggers_back_and_connect_restores_on()
        {
            var plugin = new Plugin();
            plugin.Scanner.TurnOn();
            // Disconnecting reports success and hands all four triggers back by setting them to 1.
            Assert.True(plugin.Scanner.DisconnectFromDecoder());
            foreach (var trigger in TriggerModes)
                Assert.Equal(1, Plugin.Engine.ScannerConfig[trigger]);

            // Turning off while disconnected does not stick: connecting resets the triggers to 0
            // and restores the on state held before the disconnect.
            plugin.Scanner.TurnOff();
            Assert.True(plugin.Scanner.ConnectToDecoder());
            foreach (var trigger in TriggerModes)
                Assert.Equal(0, Plugin.Engine.ScannerConfig[trigger]);
            Assert.True(plugin.Scanner.IsTurnedOn);
            plugin.Service.OnUnbind(Plugin.BindIntent);
        }

        [Fact]
        public void Unbind_stops_the_service_and_lets_go_of_the_receivers()
        {
            var plugin = new Plugin();
            plugin.Scanner.TurnOn();
            plugin.Scanner.GlobalKeyDown(Trigger);
            // The scanner is now reading and disconnected, and unbinding must still stop both the
            // reading and the service.
            plugin.Scanner.DisconnectFromDecoder();
            plugin.Service.OnUnbind(Plugin.BindIntent);
            Assert.True(plugin.Service.Stopped);
            Assert.False(Plugin.Engine.Reading);

            plugin.Scanner.TurnOn();
            // A good result sent after unbinding must neither turn the scanner off nor queue a
            // scan, so its result receiver is gone.
            Plugin.Engine.SendBroadcast(new Intent("nlscan.action.SCANNER_RESULT").PutExtra("SCAN_STATE", "ok").PutExtra("SCAN_BARCODE1", "123"));
            Assert.True(plugin.Scanner.IsTurnedOn);
            Assert.False(plugin.Scans.TryTake(out _, 200));

            // The plug-in is built in a separate non-inlined method so that no local here keeps it
            // reachable; after a full collection the scanner must be gone.
            var unbound = Unbound();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.False(unbound.IsAlive);
        }

        /// <summary>A scanner initialized twice, then unbound: only a receiver it failed to let go of could keep it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static WeakReference Unbound()
        {
            var plugin = new Plugin();
            plugin.Scanner.Initialize();
            plugin.Service.OnUnbind(Plugin.BindIntent);
            return new WeakReference(plugin.Scanner);
        }

        [Fact]
        public void Main_screen_opens_with_its_layout()
        {
            new Context().StartActivity(new Intent(new Context(), typeof(MainActivity)));
            Assert.Equal(Resource.Layout.activity_main, Assert.IsType<MainActivity>(Activity.Top).ContentView);
        }
    }
}
