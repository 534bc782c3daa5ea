using Android.Content;
using Cleverence;
using System;
using System.Collections.Generic;

namespace CallaTia.CallanexApi
{
    /// <summary>
    /// Builds one intent with the given extras and broadcasts it to the device through the context
    /// that CallanexApi.Init kept.
    /// </summary>
    internal static class Sender
    {
        internal static bool SendIntent(string action, string extra, object value)
        {
            return SendIntent(action, new[] { new KeyValuePair<string, object>(extra, value) });
        }

        /// <returns>true when the broadcast went out; false when there is no context yet or the send throws</returns>
        internal static bool SendIntent(string action, KeyValuePair<string, object>[] extras)
        {
            var context = CallanexApi.Context;
            if (context == null)
            {
                Log.Write($"No context to send {action}", Log.LogType.Error);
                return false;
            }
            try
            {
                var intent = new Intent(action);
                foreach (var extra in extras)
                    PutExtra(intent, extra.Key, extra.Value);
                context.SendBroadcast(intent);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write($"Sending {action} failed", ex, Log.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Enums go as their int; int, long, string and bool as they are.
        /// </summary>
        static void PutExtra(Intent intent, string name, object value)
        {
            switch (value)
            {
                case Enum enumValue: intent.PutExtra(name, Convert.ToInt32(enumValue)); break;
                case int intValue: intent.PutExtra(name, intValue); break;
                case long longValue: intent.PutExtra(name, longValue); break;
                case string stringValue: intent.PutExtra(name, stringValue); break;
                case bool boolValue: intent.PutExtra(name, boolValue); break;
                default: throw new ArgumentException($"Extra {name} of unsupported type {value?.GetType()}");
            }
        }
    }
}
