// Stand-in for the host app's SDK (Cleverence.Barcoding): the barcode types, the remote device and scanner
// bases, and the service that the host binds; with what the start and the tests need to play the host.
using Android.App;
using Android.Content;
using Android.Views;
using System;

namespace Cleverence.Barcoding
{
    public enum BarcodeType
    {
        Unknown,
        Code128, EAN128, GS1_128, GS1_128_Emu, AIM_128, AIM_128_Emu,
        EAN8, EAN13, EAN_8_Emu, EAN_13_Emu, ISSN, ISSN_Emu, ISBN10, ISBN_Emu,
        UPCA, UPCA_Emu, UPCASupplemental2, UPCASupplemental5,
        UPCE, UPCE_Emu, UPCESupplemental2, UPCESupplemental5,
        Code39, Code93, Codabar, Code11, Interleaved2of5, ITF6, ITF14, ITF_14_Emu,
        Standard2of5, Matrix2of5, Industrial2of5, MSI_Plessey, Plessey, GS1_DataBar,
        PDF417, Micro_PDF417, QR, Micro_QR, Aztec, DataMatrix, ChineseSensible, FIM
    }
}

namespace Cleverence.Barcoding.Remote
{
    using Cleverence.Barcoding;

    public abstract class RemoteBarcodeDeviceBase
    {
        public abstract string GetModelAndCode();
        public abstract string GetManufacturer();
        public abstract bool HasArrows { get; }
        public abstract bool HasKeyboard { get; }
        public abstract bool HasNumericKeyboard { get; }
    }

    public abstract class RemoteBarcodeScannerBase : IDisposable
    {
        protected Context context;

        protected RemoteBarcodeScannerBase(Context context) { this.context = context; }

        /// <summary>What the host listens to: each barcode read, with its type.</summary>
        public event Action<string, BarcodeType> Scanned;

        protected void OnScan(string barcode, BarcodeType type) => Scanned?.Invoke(barcode, type);

        public abstract bool IsSettingsAvailable { get; }
        public abstract bool IsTurnedOn { get; }

        public virtual void Initialize() { }
        public abstract void ShowSettings();
        public abstract bool ConnectToDecoder();
        public abstract bool DisconnectFromDecoder();
        public abstract void TurnOn();
        public abstract void TurnOff();
        public abstract void EnableDefaultBarcodeTypes();
        public abstract void EnableBarcodeType(BarcodeType type, bool enableOnlyThis);
        public abstract void DisableBarcodeType(BarcodeType type);

        /// <summary>The host hands in the terminal's key presses.</summary>
        public void GlobalKeyDown(View.KeyEventArgs e) => OnGlobalKeyDown(e);
        public void GlobalKeyUp(View.KeyEventArgs e) => OnGlobalKeyUp(e);

        protected abstract void OnGlobalKeyDown(View.KeyEventArgs e);
        protected abstract void OnGlobalKeyUp(View.KeyEventArgs e);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    public abstract class RemoteBarcodeDeviceService : Service
    {
        RemoteBarcodeScannerBase scanner;

        protected abstract RemoteBarcodeDeviceBase CreateRemoteBarcodeDevice();
        protected abstract RemoteBarcodeScannerBase CreateRemoteBarcodeScanner();

        /// <summary>Binding creates the device and the scanner and hands them to the host.</summary>
        public (RemoteBarcodeDeviceBase Device, RemoteBarcodeScannerBase Scanner) OnBind(Intent intent)
        {
            return (CreateRemoteBarcodeDevice(), scanner = CreateRemoteBarcodeScanner());
        }

        /// <summary>Unbinding lets the scanner go.</summary>
        public override bool OnUnbind(Intent intent)
        {
            scanner?.Dispose();
            scanner = null;
            return base.OnUnbind(intent);
        }
    }
}
