/*
 * Receives the settings broadcast registered by NLSMT_Scanner and deserializes its "xml" extra
 * into a SettingAtomCollection, using the same Setting/SettingsList aliases that ShowSettings
 * serializes with.
 */
using Android.Content;
using Cleverence.Barcoding.Perference.BarcodePreferenceSettingsAtomModel;
using Cleverence.DataCollection.Xml;
using System;

namespace CallaTia
{
    class NLSMT_SettingsReceiver : BroadcastReceiver
    {
        public event EventHandler<SettingAtomCollection> SettingsReciverEvent;

        public NLSMT_SettingsReceiver() : base() { }

        public override void OnReceive(Context context, Intent intent)
        {
            string xml = intent.GetStringExtra("xml");

            XmlSerializer xmlSerializer = new XmlSerializer();
            xmlSerializer.TypeProvider.Add(typeof(SettingAtom), "Setting");
            xmlSerializer.TypeProvider.Add(typeof(SettingAtomCollection), "SettingsList");

            SettingAtomCollection collection = (SettingAtomCollection)xmlSerializer.Deserialize(xml);

            // Invoked on the thread that delivered the broadcast; with no subscriber, the
            // collection is dropped.
            SettingsReciverEvent?.Invoke(this, collection);
        }
    }
}
