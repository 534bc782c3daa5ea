// Stand-in for the host app's SDK: the settings list, its XML serializer and the settings screen.
using Android.App;
using Android.Content;
using Cleverence.Barcoding;
using Cleverence.Barcoding.Perference.BarcodePreferenceSettingsAtomModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Cleverence.Barcoding.Perference.BarcodePreferenceSettingsAtomModel
{
    public enum SettingAtomType
    {
        @bool
    }

    public class SettingAtom
    {
        public SettingAtom() { }

        public SettingAtom(BarcodeType symbology, bool value, SettingAtomType type = SettingAtomType.@bool)
        {
            Type = symbology;
            Value = value;
            AtomType = type;
        }

        public BarcodeType Type { get; set; }
        public bool Value { get; set; }
        public SettingAtomType AtomType { get; set; }
    }

    public class SettingAtomCollection : List<SettingAtom> { }
}

namespace Cleverence.DataCollection.Xml
{
    /// <summary>XML text of an object and back, each registered type under its element name.</summary>
    public class XmlSerializer
    {
        public Dictionary<Type, string> TypeProvider { get; } = new();

        public string Serialize(object obj)
        {
            var writer = new StringWriter();
            For(obj.GetType()).Serialize(writer, obj);
            return writer.ToString();
        }

        public object Deserialize(string xml)
        {
            var root = XElement.Parse(xml).Name.LocalName;
            return For(TypeProvider.First(t => t.Value == root).Key).Deserialize(new StringReader(xml));
        }

        System.Xml.Serialization.XmlSerializer For(Type type)
        {
            var overrides = new XmlAttributeOverrides();
            foreach (var registered in TypeProvider)
                overrides.Add(registered.Key, new XmlAttributes { XmlType = new XmlTypeAttribute(registered.Value), XmlRoot = new XmlRootAttribute(registered.Value) });
            return new System.Xml.Serialization.XmlSerializer(type, overrides);
        }
    }
}

namespace Cleverence.Barcoding.Perference.BarcodePreferenceActivity
{
    using Cleverence.DataCollection.Xml;

    /// <summary>The settings screen: shows the list of the "xml" extra; the user's OK sends the edited list back.</summary>
    public class SettingsActivity : Activity
    {
        public SettingAtomCollection Settings { get; private set; }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            Settings = (SettingAtomCollection)Serializer().Deserialize(Intent.GetStringExtra("xml"));
        }

        public void Save()
        {
            SendBroadcast(new Intent("com.cleverence.SCANNER_SET_SETTINGS").PutExtra("xml", Serializer().Serialize(Settings)));
        }

        static XmlSerializer Serializer()
        {
            var serializer = new XmlSerializer();
            serializer.TypeProvider.Add(typeof(SettingAtom), "Setting");
            serializer.TypeProvider.Add(typeof(SettingAtomCollection), "SettingsList");
            return serializer;
        }
    }
}
