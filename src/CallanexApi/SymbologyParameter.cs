/*
 * A per-symbology setting addressed by a code ID and a property name. SendIntent turns the value
 * into a string and sends it, with both names, as three extras on the BARCODE_CFG action. This
 * happens at construction and again on each Value assignment.
 */
using Cleverence;
using CallaTia.PdaApi;
using System;
using System.Collections.Generic;

namespace CallaTia.CallanexApi
{
    internal class SymbologyParameter : CallanexParameter
    {
        #region Constants

        internal enum InverseCodes
        {
            RegularOnly = 0,
            InverseOnly = 1,
            Both = 2
        }

        internal enum CodeNum
        {
            One = 1,
            Two = 2
        }

        #endregion

        protected string _codeId;
        protected string _property;

        internal SymbologyParameter(string codeId, string property, Type type, object value) : base(type, value)
        {
            _codeId = codeId;
            _property = property;
            SendIntent(value);
        }

        #region Properties

        internal string CodeId { get { return _codeId; } }
        internal string Property { get { return _property; } }

        #endregion


        internal const string IntentAction = PdaApi.IntentAction.BARCODE_CFG;

        protected override bool SendIntent(object value)
        {
            string valueToSend = string.Empty;
            // Strings are sent as they are. Enums and ints are unboxed to int, so OffOn.Enable
            // becomes "1" and InverseCodes.Both becomes "2". Any other type, such as long, leaves
            // the string empty.
            if (value.GetType() == typeof(string))
                valueToSend = value.ToString();
            else if (value.GetType().IsEnum || value.GetType() == typeof(int))
                valueToSend = ((int)value).ToString();

            // An empty result, including an empty string value, throws ArgumentException. Nothing
            // here or in the Value setter catches it.
            if (string.IsNullOrEmpty(valueToSend))
                throw new ArgumentException();

            var extras = new KeyValuePair<string, object>[]
            {
                new KeyValuePair<string, object>(DataName.CODE_ID, CodeId),
                new KeyValuePair<string, object>(DataName.PROPERTY, Property),
                new KeyValuePair<string, object>(DataName.VALUE, valueToSend)
            };
            return Sender.SendIntent(IntentAction, extras);
        }
    }
}
