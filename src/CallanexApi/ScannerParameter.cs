/*
 * Scanner-wide setting sent on the BAR_SCANCFG action as one extra, named by Extra, carrying the
 * raw value object.
 */
using Cleverence;
using System;

namespace CallaTia.CallanexApi
{
    internal class ScannerParameter : CallanexParameter
    {
        private string _extra;

        public const string IntentAction = PdaApi.IntentAction.BAR_SCANCFG;

        public ScannerParameter(string extra, Type type, object value) : base(type, value)
        {
            _extra = extra;
            // _extra must be set first because SendIntent reads Extra. The returned result is
            // ignored.
            SendIntent(value);
        }

        public string Extra { get { return _extra; } }

        protected override bool SendIntent(object value)
        {
            return Sender.SendIntent(IntentAction, Extra, value);
        }
    }
}
