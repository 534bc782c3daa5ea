using CallaTia.PdaApi;

namespace CallaTia.CallanexApi
{
    /// <summary>
    /// The add-on (2 or 5 digit supplemental) settings of one symbology. All three are sent under that
    /// symbology's code id.
    /// </summary>
    internal class AddOnParams
    {
        internal AddOnParams(string codeId)
        {
            Digit2 = new SymbologyParameter(codeId, CodeId_Ean13.PROP_Digit_2, typeof(OffOn), OffOn.Disable);
            Digit5 = new SymbologyParameter(codeId, CodeId_Ean13.PROP_Digit_5, typeof(OffOn), OffOn.Disable);
            AddRequired = new SymbologyParameter(codeId, "AddonRequired", typeof(OffOn), OffOn.Disable);
        }

        #region Properties

        internal SymbologyParameter Digit2 { get; }
        internal SymbologyParameter Digit5 { get; }
        internal SymbologyParameter AddRequired { get; }

        #endregion
    }
}
