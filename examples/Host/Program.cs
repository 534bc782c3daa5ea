// The start: a console program that plays the host app's part for the plug-in, on the stand-ins of stubs/.
// Usage: dotnet run --project examples/Host -- <model> <serial>, then one command a line (see README.md).
using Android.App;
using Android.Content;
using Android.Views;
using Cleverence.Barcoding;
using Cleverence.Barcoding.Perference.BarcodePreferenceActivity;
using Cleverence.Barcoding.Remote;
using Device;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

// The plug-in's service is found by this intent action, and the same action is used for the bind
// and unbind intents.
const string PluginAction = "com.cleverence.intent.barcodeDevicePlugin";
// Both the model and the serial are required; without them the program exits with code 2.
if (args.Length < 2)
{
    Console.WriteLine("usage: Host <model> <serial>");
    return 2;
}
// These are set before any plug-in activity or service is created, so any plug-in code that reads
// Build sees these values.
Android.OS.Build.Model = args[0];
Android.OS.Build.Serial = args[1];
// The engine is created first so that its receivers are registered before the plug-in sends
// settings or triggers. Broadcasts here are delivered only to the receivers registered at that
// moment, so anything sent earlier would be lost.
var engine = new ScanEngine();
var host = new Context();
// Single throws unless the assembly has exactly one main-launcher activity and exactly one type
// whose intent filter lists the action.
var pluginTypes = typeof(CallaTia.MainActivity).Assembly.GetTypes();

// The launcher opens the main screen; the host binds the service that answers its intent action.
host.StartActivity(new Intent(host, pluginTypes.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)));
var serviceType = pluginTypes.Single(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(PluginAction)));
// Passing true lets CreateInstance use a non-public parameterless constructor.
var service = (RemoteBarcodeDeviceService)Activator.CreateInstance(serviceType, true);
var bindIntent = new Intent(PluginAction);
var (device, scanner) = service.OnBind(bindIntent);
Console.WriteLine($"device: {device.GetModelAndCode()} {device.GetManufacturer()} arrows={device.HasArrows} keyboard={device.HasKeyboard} numeric={device.HasNumericKeyboard}");

var scans = new BlockingCollection<string>();
// The handler is attached before Initialize and TurnOn, and the queue lets the loop below wait for
// a result that the event raises.
scanner.Scanned += (barcode, type) => scans.Add($"{barcode} {type}");
scanner.Initialize();
scanner.TurnOn();

string line;
// The loop ends at end of input or on a trimmed "quit".
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    BarcodeType type = default;
    // The type name is parsed case-insensitively. IsDefined rejects numbers that TryParse accepts
    // but that name no member: "5" gives AIM_128, while "999" is refused.
    if (words[0] is "enable" or "disable" or "set" && (words.Length < 2 || !Enum.TryParse(words[1], true, out type) || !Enum.IsDefined(type)))
    {
        Console.WriteLine($"unknown barcode type: {(words.Length < 2 ? "" : words[1])}");
        continue;
    }
    switch (words[0])
    {
        // A "scan" command without the data and a whole number falls through to the
        // unknown-command reply.
        case "scan" when words.Length == 3 && int.TryParse(words[2], out var number):
            // The engine answers only while a read is on, which is after a SCANNER_TRIG broadcast
            // and before the stop broadcast. The read therefore has to sit between key down and
            // key up.
            var trigger = new View.KeyEventArgs(Keycode.TvNetwork, new KeyEvent());
            scanner.GlobalKeyDown(trigger);
            engine.Read(words[1], number);
            scanner.GlobalKeyUp(trigger);
            // Waits at most 3000 ms for the Scanned event.
            if (scans.TryTake(out var scan, 3000))
            {
                Console.WriteLine($"barcode: {scan}");
                scanner.TurnOn();
            }
            else Console.WriteLine("barcode: nothing came");
            break;
        case "enable":
            // "only" as the third word asks to enable this type alone.
            scanner.EnableBarcodeType(type, words.Length > 2 && words[2] == "only");
            break;
        case "disable":
            scanner.DisableBarcodeType(type);
            break;
        case "defaults":
            scanner.EnableDefaultBarcodeTypes();
            break;
        case "settings":
            scanner.ShowSettings();
            // Settings are listed only if ShowSettings left a settings screen on top; they are
            // sorted by type name.
            if (Activity.Top is SettingsActivity shown)
                foreach (var setting in shown.Settings.OrderBy(s => s.Type.ToString()))
                    Console.WriteLine($"setting: {setting.Type} {setting.Value}");
            break;
        // Works only on a settings screen that is already open. bool.TryParse accepts "true" or
        // "false" in any letter case.
        case "set" when words.Length == 3 && bool.TryParse(words[2], out var value):
            var screen = Activity.Top as SettingsActivity;
            var atom = screen?.Settings.FirstOrDefault(s => s.Type == type);
            if (atom == null)
            {
                Console.WriteLine($"not in an open settings screen: {type}");
                break;
            }
            atom.Value = value;
            // Save broadcasts the edited list back to the plug-in as XML.
            screen.Save();
            Console.WriteLine($"saved: {type} {value}");
            break;
        case "connect":
            Console.WriteLine($"connected: {scanner.ConnectToDecoder()}");
            break;
        case "disconnect":
            Console.WriteLine($"disconnected: {scanner.DisconnectFromDecoder()}");
            break;
        case "on":
            scanner.TurnOn();
            break;
        case "off":
            scanner.TurnOff();
            break;
        case "config":
            foreach (var setting in engine.ScannerConfig.OrderBy(s => s.Key))
                Console.WriteLine($"scanner: {setting.Key} {setting.Value}");
            foreach (var setting in engine.BarcodeConfig.OrderBy(s => s.Key.CodeId).ThenBy(s => s.Key.Property))
                Console.WriteLine($"barcode: {setting.Key.CodeId} {setting.Key.Property} {setting.Value}");
            break;
        default:
            Console.WriteLine($"unknown command: {line}");
            // Here continue, unlike break, skips the status line below.
            continue;
    }
    // Only the commands that change scanner state print this status line.
    if (words[0] is "on" or "off" or "enable" or "disable" or "defaults")
        Console.WriteLine($"ok, scanner on={scanner.IsTurnedOn}");
}
// Unbinding disposes the scanner. Stopped shows whether the plug-in called StopSelf.
service.OnUnbind(bindIntent);
Console.WriteLine($"unbound, service stopped={service.Stopped}");
return 0;
