/*
 * Groups per-symbology decoder settings into nested static classes, each with a CodeId string and
 * SymbologyParameter fields keyed by property name with a default value. Every field sends its
 * default when it is created. Each nested class is its own type, with its own static
 * initialization that runs before its fields are first used. Within a class the initializers run
 * in textual order. OffOn and OnOff supply the on/off values, numbered in opposite ways.
 */
using CallaTia.PdaApi;

namespace CallaTia.CallanexApi
{
    internal static class SymbologiesConfig
    {
        #region Common symbologies config parameters

        /// <summary>
        /// Initializing this class sends four BARCODE_CFG intents with CODE_ID "CODE128": Enable
        /// "1", Minlen "1", Maxlen "127" and TrsmtChkChar "0".
        /// </summary>
        internal static class Code128
        {
            /// <summary>
            /// Read by the initializers below, so it must stay above them. A parameter declared
            /// before it would be built while CodeId is still null.
            /// </summary>
            internal static string CodeId = "CODE128";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            /// <summary>
            /// Lengths are strings built by int.ToString(), so a new length must be assigned as a
            /// string such as "20". Assigning the int 20 throws InvalidCastException.
            /// </summary>
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
        }

        /// <summary>
        /// Has the same three properties and defaults as Code128 under code ID "UCCEAN128", with no
        /// TrsmtChkChar entry.
        /// </summary>
        internal static class EAN128
        {
            internal static string CodeId = "UCCEAN128";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
        }

        /// <summary>
        /// Code ID "RSS". Its Maxlen default is "74", unlike the "127" of most linear types here.
        /// </summary>
        internal static class GS1_DataBar
        {
            internal static string CodeId = "RSS";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 74.ToString());
        }

        /// <summary>
        /// Mirrors Code128's four properties and defaults under its own code ID.
        /// </summary>
        internal static class AIM128
        {
            internal static string CodeId = "AIM128";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
        }

        /// <summary>
        /// Code ID "EAN8", with no Minlen or Maxlen. Settings are sent in the order Enable,
        /// TrsmtChkChar, the add-on fields, MsgtoEan13, then TypetoEan13.
        /// </summary>
        internal static class EAN8
        {
            internal static string CodeId = "EAN8";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            /// <summary>
            /// EAN8, EAN13, UPCE and UPCA all default TrsmtChkChar to "1", unlike the
            /// length-limited linear types, which send "0".
            /// </summary>
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Enable);
            /// <summary>
            /// AddOnParams receives only the code ID. It is constructed at this point, between
            /// TrsmtChkChar and MsgtoEan13.
            /// </summary>
            internal static AddOnParams AddOns = new AddOnParams(CodeId);
            /// <summary>
            /// The property keys differ from the field names: ZeroExtend sends "MsgtoEan13" and
            /// ConvertToEan13 sends "TypetoEan13", both "0" by default.
            /// </summary>
            internal static SymbologyParameter ZeroExtend = new SymbologyParameter(CodeId, "MsgtoEan13", typeof(OffOn), OffOn.Disable);
            internal static SymbologyParameter ConvertToEan13 = new SymbologyParameter(CodeId, "TypetoEan13", typeof(OffOn), OffOn.Disable);
        }

        /// <summary>
        /// The code ID and Enable key come from CodeId_Ean13 constants, so they read "EAN13" and
        /// "Enable", the same strings other classes use as literals.
        /// </summary>
        internal static class EAN13
        {
            internal static string CodeId = PdaApi.CodeId_Ean13.CODE_ID;
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, CodeId_Ean13.PROP_Enable, typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Enable);
            internal static AddOnParams AddOns = new AddOnParams(CodeId);
        }

        /// <summary>
        /// Has only an Enable switch, sent as "1" with code ID "ISSN".
        /// </summary>
        internal static class ISSN
        {
            internal static string CodeId = "ISSN";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
        }

        internal static class ISBN
        {
            internal static string CodeId = "ISBN";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            /// <summary>
            /// Typed as LengthISBN, so the default ISBN_13 is sent as "0". Assigning the int 1
            /// instead of LengthISBN.ISBN_10 fails the exact type check.
            /// </summary>
            internal static SymbologyParameter Length = new SymbologyParameter(CodeId, "Length", typeof(LengthISBN), LengthISBN.ISBN_13);

            /// <summary>
            /// Declared after the field that uses it. Enum declarations take no part in field
            /// initialization order.
            /// </summary>
            internal enum LengthISBN
            {
                ISBN_13 = 0,
                ISBN_10 = 1
            }
        }

        /// <summary>
        /// All four SymbologyParameter fields default to OffOn.Enable and send "1". AddOns sits
        /// between them.
        /// </summary>
        internal static class UPCE
        {
            internal static string CodeId = "UPCE";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Enable);
            internal static AddOnParams AddOns = new AddOnParams(CodeId);
            internal static SymbologyParameter TrsmtSystemDigit = new SymbologyParameter(CodeId, "TrsmtSysDigit", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter MsgToupca = new SymbologyParameter(CodeId, "MsgToupca", typeof(OffOn), OffOn.Enable);
        }

        internal static class UPCA
        {
            internal static string CodeId = "UPCA";
            /// <summary>
            /// Code ID "UPCA". Sends Enable, TrsmtChkChar, the add-on settings and TrsmtSysDigit,
            /// then the keys Coupon, ReqCoupon and Gs1Coupon.
            /// </summary>
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Enable);
            internal static AddOnParams AddOns = new AddOnParams(CodeId);
            internal static SymbologyParameter TrsmtSystemDigit = new SymbologyParameter(CodeId, "TrsmtSysDigit", typeof(OffOn), OffOn.Enable);
            /// <summary>
            /// Typed OnOff, where Enable is 0, so the default sends VALUE "0". Only OnOff values
            /// pass the setter, and OffOn.Enable throws InvalidCastException.
            /// </summary>
            internal static SymbologyParameter Coupon = new SymbologyParameter(CodeId, "Coupon", typeof(OnOff), OnOff.Enable);
            /// <summary>
            /// RequireCoupon and CouponGSDataBar use OffOn, so they send "0" and "1" respectively.
            /// </summary>
            internal static SymbologyParameter RequireCoupon = new SymbologyParameter(CodeId, "ReqCoupon", typeof(OffOn), OffOn.Disable);
            internal static SymbologyParameter CouponGSDataBar = new SymbologyParameter(CodeId, "Gs1Coupon", typeof(OffOn), OffOn.Enable);
        }

        /// <summary>
        /// Code ID "ITF". Sends Check "1" while TrsmtChkChar stays "0", the same pairing used by
        /// the 2-of-5, Code 39/93/11, Codabar and Plessey classes below.
        /// </summary>
        internal static class Interleaved2of5
        {
            internal static string CodeId = "ITF";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            /// <summary>
            /// Each length is its own intent with its own setter. Assigning Minlen "200" while
            /// Maxlen is "127" is sent unchanged.
            /// </summary>
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
            internal static SymbologyParameter CheckCharVerification = new SymbologyParameter(CodeId, "Check", typeof(OffOn), OffOn.Enable);
        }

        /// <summary>
        /// A separate code ID, "ITF6", with only Enable and TrsmtChkChar, both "1". No length
        /// limits are sent.
        /// </summary>
        internal static class ITF6
        {
            internal static string CodeId = "ITF6";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Enable);
        }

        /// <summary>
        /// Same shape and defaults as ITF6, under code ID "ITF14".
        /// </summary>
        internal static class ITF14
        {
            internal static string CodeId = "ITF14";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Enable);
        }

        /// <summary>
        /// Sends Check before TrsmtChkChar, the reverse of Interleaved2of5's order, because
        /// initializers follow the text.
        /// </summary>
        internal static class Matrix2of5
        {
            internal static string CodeId = "MATRIX25";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter CheckCharVerification = new SymbologyParameter(CodeId, "Check", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
        }

        /// <summary>
        /// Code ID "IND25", with the same five properties and defaults as Matrix2of5.
        /// </summary>
        internal static class Industrial25
        {
            internal static string CodeId = "IND25";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter CheckCharVerification = new SymbologyParameter(CodeId, "Check", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
        }

        /// <summary>
        /// Code ID "STD25". Its five properties are sent in the order Enable, Minlen, Maxlen,
        /// Check, TrsmtChkChar.
        /// </summary>
        internal static class Standart25
        {
            internal static string CodeId = "STD25";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter CheckCharVerification = new SymbologyParameter(CodeId, "Check", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
        }

        /// <summary>
        /// Adds TrsmtStasrtStop and FullAscii, both sent as "1", after the shared length and
        /// check-character settings.
        /// </summary>
        internal static class Code39
        {
            internal static string CodeId = "CODE39";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter CheckCharVerification = new SymbologyParameter(CodeId, "Check", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
            /// <summary>
            /// The property key is the literal "TrsmtStasrtStop", the same as in Codabar. Renaming
            /// the field does not change what is sent.
            /// </summary>
            internal static SymbologyParameter TrsmtStasrtStop = new SymbologyParameter(CodeId, "TrsmtStasrtStop", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter FullAscii = new SymbologyParameter(CodeId, "FullAscii", typeof(OffOn), OffOn.Enable);
        }

        /// <summary>
        /// Code ID "CODABAR". Besides the shared check and length settings, it sends
        /// TrsmtStasrtStop "1" and StartStopMode "0".
        /// </summary>
        internal static class Codabar
        {
            /// <summary>
            /// ABCD is sent as "0" and TNE as "1" through the int conversion in SymbologyParameter.
            /// </summary>
            internal enum EnumStartStopMode
            {
                ABCD = 0,
                TNE = 1
            }

            internal static string CodeId = "CODABAR";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter CheckCharVerification = new SymbologyParameter(CodeId, "Check", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
            internal static SymbologyParameter TrsmtStasrtStop = new SymbologyParameter(CodeId, "TrsmtStasrtStop", typeof(OffOn), OffOn.Enable);
            /// <summary>
            /// The exact type check means the setter accepts only EnumStartStopMode values.
            /// </summary>
            internal static SymbologyParameter StartStopMode = new SymbologyParameter(CodeId, "StartStopMode", typeof(EnumStartStopMode), EnumStartStopMode.ABCD);
        }

        /// <summary>
        /// Code ID "CODE93": Enable "1", lengths "1" to "127", Check "1" and TrsmtChkChar "0".
        /// </summary>
        internal static class Code93
        {
            internal static string CodeId = "CODE93";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter CheckCharVerification = new SymbologyParameter(CodeId, "Check", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
        }

        /// <summary>
        /// Code ID "CODE11", with the same five defaults as Code93.
        /// </summary>
        internal static class Code11
        {
            internal static string CodeId = "CODE11";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter CheckCharVerification = new SymbologyParameter(CodeId, "Check", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
        }

        /// <summary>
        /// Code ID "PLSY". MSI_Plessey below uses a separate code ID, "MSIPLSY", with independent
        /// settings.
        /// </summary>
        internal static class Plessey
        {
            internal static string CodeId = "PLSY";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter CheckCharVerification = new SymbologyParameter(CodeId, "Check", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
        }

        /// <summary>
        /// Same defaults as Plessey: lengths "1" to "127", Check "1" and TrsmtChkChar "0".
        /// </summary>
        internal static class MSI_Plessey
        {
            internal static string CodeId = "MSIPLSY";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 127.ToString());
            internal static SymbologyParameter CheckCharVerification = new SymbologyParameter(CodeId, "Check", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TransmitCheckChar = new SymbologyParameter(CodeId, "TrsmtChkChar", typeof(OffOn), OffOn.Disable);
        }

        /// <summary>
        /// PDF417, QR, DataMatrix, ChineseSensibleCode and Aztec share the CodeNum, NumFixed and
        /// VideoMode keys. For PDF417 their defaults send "1", "1" and "2".
        /// </summary>
        internal static class PDF417
        {
            internal static string CodeId = PdaApi.CodeId_Pdf417.CODE_ID;
            /// <summary>
            /// The code ID and Enable key come from CodeId_Pdf417, as "PDF417" and "Enable".
            /// </summary>
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, PdaApi.CodeId_Pdf417.PROP_Enable, typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            /// <summary>
            /// The default sent is "2710". Like every length here it is a string, and it is not
            /// parsed or range-checked before sending.
            /// </summary>
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 2710.ToString());
            /// <summary>
            /// Uses SymbologyParameter.CodeNum, whose One is 1, so VALUE is "1". Two would send
            /// "2".
            /// </summary>
            internal static SymbologyParameter TwinCode = new SymbologyParameter(CodeId, "CodeNum", typeof(SymbologyParameter.CodeNum), SymbologyParameter.CodeNum.One);
            internal static SymbologyParameter Fixed = new SymbologyParameter(CodeId, "NumFixed", typeof(OffOn), OffOn.Enable);
            /// <summary>
            /// InverseCodes.Both is 2, the largest of the three values. RegularOnly would send "0".
            /// </summary>
            internal static SymbologyParameter Invers = new SymbologyParameter(CodeId, "VideoMode", typeof(SymbologyParameter.InverseCodes), SymbologyParameter.InverseCodes.Both);
        }

        /// <summary>
        /// Code ID "QR", with a Maxlen default of "7089" and otherwise the same CodeNum, NumFixed
        /// and VideoMode defaults as PDF417.
        /// </summary>
        internal static class QR
        {
            internal static string CodeId = "QR";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 7089.ToString());
            /// <summary>
            /// QR, DataMatrix, ChineseSensibleCode, Aztec and PDF417 each hold their own TwinCode
            /// parameter, so setting one changes only that code ID's CodeNum.
            /// </summary>
            internal static SymbologyParameter TwinCode = new SymbologyParameter(CodeId, "CodeNum", typeof(SymbologyParameter.CodeNum), SymbologyParameter.CodeNum.One);
            /// <summary>
            /// NumFixed is an OffOn switch sent as "1" by default in each class that has it.
            /// </summary>
            internal static SymbologyParameter Fixed = new SymbologyParameter(CodeId, "NumFixed", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Invers = new SymbologyParameter(CodeId, "VideoMode", typeof(SymbologyParameter.InverseCodes), SymbologyParameter.InverseCodes.Both);
        }

        /// <summary>
        /// Code ID "DM", from CodeId_DataMatrix. Adds RectAngle before the shared CodeNum, NumFixed
        /// and VideoMode entries.
        /// </summary>
        internal static class DataMatrix
        {
            internal static string CodeId = PdaApi.CodeId_DataMatrix.CODE_ID;
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, PdaApi.CodeId_DataMatrix.PROP_Enable, typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 3116.ToString());
            /// <summary>
            /// RectAngle appears only in DataMatrix in this file and defaults to "1".
            /// </summary>
            internal static SymbologyParameter Rectangular = new SymbologyParameter(CodeId, "RectAngle", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter TwinCode = new SymbologyParameter(CodeId, "CodeNum", typeof(SymbologyParameter.CodeNum), SymbologyParameter.CodeNum.One);
            internal static SymbologyParameter Fixed = new SymbologyParameter(CodeId, "NumFixed", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Invers = new SymbologyParameter(CodeId, "VideoMode", typeof(SymbologyParameter.InverseCodes), SymbologyParameter.InverseCodes.Both);
        }

        /// <summary>
        /// Code ID "CSC" with Maxlen "7827", followed by the same trailing settings as PDF417.
        /// </summary>
        internal static class ChineseSensibleCode
        {
            internal static string CodeId = "CSC";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 7827.ToString());
            internal static SymbologyParameter TwinCode = new SymbologyParameter(CodeId, "CodeNum", typeof(SymbologyParameter.CodeNum), SymbologyParameter.CodeNum.One);
            internal static SymbologyParameter Fixed = new SymbologyParameter(CodeId, "NumFixed", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Invers = new SymbologyParameter(CodeId, "VideoMode", typeof(SymbologyParameter.InverseCodes), SymbologyParameter.InverseCodes.Both);
        }

        /// <summary>
        /// Code ID "AZTEC" with Maxlen "3832", followed by the same trailing settings as QR.
        /// </summary>
        internal static class Aztec
        {
            internal static string CodeId = "AZTEC";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 3832.ToString());
            internal static SymbologyParameter TwinCode = new SymbologyParameter(CodeId, "CodeNum", typeof(SymbologyParameter.CodeNum), SymbologyParameter.CodeNum.One);
            internal static SymbologyParameter Fixed = new SymbologyParameter(CodeId, "NumFixed", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Invers = new SymbologyParameter(CodeId, "VideoMode", typeof(SymbologyParameter.InverseCodes), SymbologyParameter.InverseCodes.Both);
        }

        /// <summary>
        /// Has only Enable and the two lengths, with Maxlen "366". No CodeNum, NumFixed or
        /// VideoMode entries are sent for "MICROPDF".
        /// </summary>
        internal static class MicroPDF417
        {
            internal static string CodeId = "MICROPDF";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 366.ToString());
        }

        /// <summary>
        /// Code ID "MICROQR" with Maxlen "35", the smallest maximum in this file.
        /// </summary>
        internal static class MicroQR
        {
            internal static string CodeId = "MICROQR";
            internal static SymbologyParameter Enabled = new SymbologyParameter(CodeId, "Enable", typeof(OffOn), OffOn.Enable);
            internal static SymbologyParameter Minlen = new SymbologyParameter(CodeId, "Minlen", typeof(string), 1.ToString());
            internal static SymbologyParameter Maxlen = new SymbologyParameter(CodeId, "Maxlen", typeof(string), 35.ToString());
        }

        #endregion
    }

    #region Values for properties

    /// <summary>
    /// Disable is 0 and Enable is 1. SymbologyParameter sends them as "0" and "1", while
    /// ScannerParameter passes the enum value itself.
    /// </summary>
    internal enum OffOn
    {
        Disable = 0,
        Enable = 1
    }

    /// <summary>
    /// Reverse numbering: Enable is 0 and Disable is 1. In this file only UPCA.Coupon uses it.
    /// </summary>
    internal enum OnOff
    {
        Enable = 0,
        Disable = 1
    }

    #endregion
}
