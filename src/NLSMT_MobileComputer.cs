/*
 * Describes the terminal to the barcode host: manufacturer, keyboard features and an identifier of
 * the form model-serial. Subclasses supply the serial through GetSystemSerialNumber and may
 * replace GetModelAndCode.
 */
using Cleverence;
using Cleverence.Barcoding.Remote;

namespace CallaTia
{
    public class NLSMT_MobileComputer : RemoteBarcodeDeviceBase
    {
        public NLSMT_MobileComputer() : base()
        {
            Log.Write(" MT65WMobileComputer Ctor", Log.LogType.Debug);
        }

        //может переопределяться для других моделей семейства
        protected virtual string GetSystemSerialNumber()
        {
            return "#DEFAULTSERIALNEEDED#";
        }

        public override string GetModelAndCode()
        {
            var model = GetModelName();
            var serial = GetSystemSerialNumber();
            var id = CreateDeviceId(model, serial);
            return id;
        }

        protected string CreateDeviceId(string model, string serial)
        {
            // Example: model "MT67" and serial " 12 34\0" give "MT67- 12 34\0". Trim leaves the
            // trailing NUL because it is not whitespace, Trim('\0') removes it, and Replace drops
            // the inner spaces, giving "MT67-1234".
            var result = model + '-' + serial;
            result = result.Trim();
            result = result.Trim('\0');
            result = result.Replace(" ", "");
            return result;
        }

        protected string GetModelName()
        {
            Log.LogCat("Вызван NLSMT65MobileComputer.GetModelName()", "MS-4475");
            var modelResult = Android.OS.Build.Model.Trim();
            // Case-insensitive prefix check: "NLS-MT67" becomes "MT67", while a model without the
            // prefix is returned only trimmed.
            if (modelResult.ToLower().StartsWith("nls-"))
            {
                modelResult = modelResult.Substring(4);
            }
            return modelResult;
        }

        public override string GetManufacturer()
        {
            return "CALLANEX";
        }

        public override bool HasArrows => true;
        public override bool HasKeyboard => true;
        public override bool HasNumericKeyboard => true;
    }
}
