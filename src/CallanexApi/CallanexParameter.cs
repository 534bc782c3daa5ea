/*
 * Holds one device setting with a fixed type and a current value. The constructor stores the value
 * without checking it. Setting Value checks the type, calls the subclass's SendIntent, and keeps
 * the new value only if that call returns true.
 */
using Cleverence;
using System;

namespace CallaTia.CallanexApi
{
    internal abstract class CallanexParameter
    {
        protected Type _type;
        protected object _value;

        internal CallanexParameter(Type type, object value)
        {
            _type = type;
            _value = value;
        }

        #region Properties

        internal Type Type { get { return _type; } }

        internal object Value
        {
            get { return _value; }
            set
            {
                // The runtime type must match exactly, so the int 9000 on a long parameter throws.
                if (value.GetType() != _type)
                    throw new InvalidCastException();
                var intentResult = SendIntent(value);
                if (intentResult) _value = value; else { Log.LogCat("Failed to send intent", "MOBILESMARTS"); Log.Write("Failed to send intent", Log.LogType.Additional); }
            }
        }

        #endregion

        protected abstract bool SendIntent(object value);
    }
}
