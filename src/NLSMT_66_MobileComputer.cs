/*
 * Builds the device identifier from the Android build serial instead of the base class's default
 * serial. GetModelAndCode first checks a fixed table of serials. If there is no match, it strips a
 * model prefix that is repeated inside the serial. Otherwise it joins model and serial the same
 * way the base class does.
 */
using Cleverence;
using System.Collections.Generic;

namespace CallaTia
{
    public class NLSMT_66_MobileComputer : NLSMT_MobileComputer
    {
        /// <summary>
        /// Serials listed here have their stored identifier returned unchanged, bypassing the
        /// derived model-serial form.
        /// </summary>
        protected Dictionary<string, string> _dicUsedId;

        public NLSMT_66_MobileComputer() : base() 
        {
            Log.LogCat("Вызван NLSMT_66_MobileComputer::ctor()", "MS-4475");
            Log.Write(" NLSMT_66_MobileComputer Ctor", Log.LogType.Debug);
            _dicUsedId = new Dictionary<string, string>()
                {
                    { @"MT90502WE8A00784" ,"MT90-MT90502WE8A00784"},
                    { @"MT90502WE8A00938" ,"MT90-MT90502WE8A00938"},
                    { @"MT90512W9G09586" ,"MT90-MT90512W9G09586"},
                    { @"MT90512W9G09799" ,"MT90-MT90512W9G09799"},
                    { @"MT90512W9G09801" ,"MT90-MT90512W9G09801"},
                    { @"MT90512WE8K03365" ,"MT90-MT90512WE8K03365"},
                    { @"MT90512WE8K03711" ,"MT90-MT90512WE8K03711"},
                    { @"MT90512WE8K07048" ,"MT90-MT90512WE8K07048"}
                };
        }

        protected override string GetSystemSerialNumber()
        {
            return Android.OS.Build.Serial;
        }

        public override string GetModelAndCode()
        {
            string serial = GetSystemSerialNumber();
            var model = GetModelName();
            if (_dicUsedId.ContainsKey(serial))
            {
                return _dicUsedId[serial];
            }
            // Example: model "MT66" and serial "MT66X1" give "MT66-X1" instead of "MT66-MT66X1".
            // The length check stops a serial equal to the model from producing an empty code
            // after the prefix.
            if (serial.StartsWith(model) && serial.Length > model.Length)
            {
                return CreateDeviceId(model, serial.Substring(model.Length));
            }
            return CreateDeviceId(model, serial);
        }
    }
}
