/*
 * Checks the static rules in CallanexApi and SymbologiesConfig: how a native type code and result
 * length become a BarcodeType, which types have no config parameter, and that a config value stays
 * unchanged when its send fails or when it is empty. The config is static and shared across tests.
 */
using CallaTia.CallanexApi;
using Android.Content;
using Cleverence.Barcoding;
using System;
using Xunit;

namespace CallaTia.Tests
{
    /// <summary>
    /// The rules the scanner rests on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void Result_type_follows_the_number_and_the_add_on_length()
        {
            new Plugin(initialize: false);
            // Type 10 is told apart by length: 12 characters give UPCA, 14 give the 2-digit
            // add-on, and 17 give the 5-digit one.
            Assert.Equal(BarcodeType.UPCA, CallanexApi.CallanexApi.NativeToBarcodeType("123456789012", 10));
            Assert.Equal(BarcodeType.UPCASupplemental2, CallanexApi.CallanexApi.NativeToBarcodeType("12345678901212", 10));
            Assert.Equal(BarcodeType.UPCASupplemental5, CallanexApi.CallanexApi.NativeToBarcodeType("12345678901212345", 10));
            // With MsgToupca on, type 9 data is 12 characters, so 17 means a 5-digit add-on; with
            // it off, 8 digits plus a 2-digit add-on make 10 characters, giving UPCESupplemental2.
            SymbologiesConfig.UPCE.MsgToupca.Value = OffOn.Enable;
            Assert.Equal(BarcodeType.UPCE, CallanexApi.CallanexApi.NativeToBarcodeType("123456789012", 9));
            Assert.Equal(BarcodeType.UPCESupplemental5, CallanexApi.CallanexApi.NativeToBarcodeType("12345678901212345", 9));
            SymbologiesConfig.UPCE.MsgToupca.Value = OffOn.Disable;
            Assert.Equal(BarcodeType.UPCESupplemental2, CallanexApi.CallanexApi.NativeToBarcodeType("1234567812", 9));
            // Set on again so the shared config is left in the same state it had above.
            SymbologiesConfig.UPCE.MsgToupca.Value = OffOn.Enable;
            Assert.Equal(BarcodeType.GS1_128, CallanexApi.CallanexApi.NativeToBarcodeType("x", 5));
            Assert.Equal(BarcodeType.GS1_DataBar, CallanexApi.CallanexApi.NativeToBarcodeType("x", 31));
            Assert.Equal(BarcodeType.Unknown, CallanexApi.CallanexApi.NativeToBarcodeType("x", 99));
            Assert.Equal(BarcodeType.Unknown, CallanexApi.CallanexApi.NativeToBarcodeType("x", -1));
        }

        [Fact]
        public void Types_without_a_switch_on_the_terminal_have_no_parameter()
        {
            Assert.Null(CallanexApi.CallanexApi.BarcodeTypeToParam(BarcodeType.EAN_13_Emu));
            Assert.Null(CallanexApi.CallanexApi.BarcodeTypeToParam(BarcodeType.FIM));
            Assert.Same(SymbologiesConfig.Standart25.Enabled, CallanexApi.CallanexApi.BarcodeTypeToParam(BarcodeType.Standard2of5));
            // Assert.Same shows the very parameter object is returned, so an add-on type maps to
            // its add-on digit switch and not to the UPCE enable switch.
            Assert.Same(SymbologiesConfig.UPCE.AddOns.Digit5, CallanexApi.CallanexApi.BarcodeTypeToParam(BarcodeType.UPCESupplemental5));
        }

        class Refusing : BroadcastReceiver
        {
            /// <summary>
            /// Throws on every broadcast, so any config send it hears fails.
            /// </summary>
            public override void OnReceive(Context context, Intent intent) => throw new InvalidOperationException("engine down");
        }

        [Fact]
        public void A_failed_send_keeps_the_old_value()
        {
            var plugin = new Plugin(initialize: false);
            SymbologiesConfig.QR.Enabled.Value = OffOn.Enable;
            var refusing = new Refusing();
            plugin.Service.RegisterReceiver(refusing, new IntentFilter(PdaApi.IntentAction.BARCODE_CFG));
            // This send fails, and the setter must not let the exception out, or the test stops
            // here; the value must stay Enable.
            SymbologiesConfig.QR.Enabled.Value = OffOn.Disable;
            plugin.Service.UnregisterReceiver(refusing);
            Assert.Equal(OffOn.Enable, SymbologiesConfig.QR.Enabled.Value);
        }

        [Fact]
        public void A_symbology_value_may_not_be_empty()
        {
            new Plugin(initialize: false);
            SymbologiesConfig.Code128.Minlen.Value = "1";
            // The empty value is refused and never sent, so both the local value and the engine's
            // record stay "1".
            Assert.Throws<ArgumentException>(() => SymbologiesConfig.Code128.Minlen.Value = "");
            Assert.Equal("1", SymbologiesConfig.Code128.Minlen.Value);
            Assert.Equal("1", Plugin.Symbology("CODE128", "Minlen"));
        }
    }
}
