/*
 * Drives the device's built-in scanner for the barcode host. Trigger key presses become scan start
 * and stop calls, decoded results arrive through a broadcast receiver, and the enabled symbologies
 * live in _settings, which is persisted to shared preferences and pushed into the scanner
 * configuration. Initialize registers both receivers, fills _settings from storage or defaults,
 * and connects. ConnectToDecoder and DisconnectFromDecoder attach and detach the result receiver
 * and carry the on/off state between them. The volatile flags are shared by the key handlers, the
 * result receiver and the worker task that delivers scans.
 */
using Android.Content;
using Android.Views;
using Cleverence;
using Cleverence.Barcoding.Perference;
using Cleverence.Barcoding.Remote;
using Cleverence.DataCollection.Xml;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Cleverence.Barcoding;
using Cleverence.Barcoding.Perference.BarcodePreferenceSettingsAtomModel;
using CallaTia.CallanexApi;

namespace CallaTia
{
    /// <summary>
    /// Класс для работы со встроенным сканером
    /// </summary>
    public class NLSMT_Scanner : RemoteBarcodeScannerBase
    {
        #region Fields

        protected ScanBarcodeReceiver _scanDataReceiver;
        protected IntentFilter _scanDataIntentFilter;
        NLSMT_SettingsReceiver _settingsReceiver;

        /// <summary>
        /// True only while _scanDataReceiver is registered, so register and unregister calls stay
        /// paired and repeated calls do nothing.
        /// </summary>
        protected volatile bool _isRegisteredReceiver;
        /// <summary>
        /// Whether trigger keys may start a scan; ScanBarcodeReceiver also drops result broadcasts
        /// while this is false.
        /// </summary>
        protected volatile bool _turnedOn;
        /// <summary>
        /// True from a trigger key down that started a scan until the matching key up, a delivered
        /// result, or TurnSwitch(false). It blocks a second StartScan while one is running.
        /// </summary>
        protected volatile bool _reading;
        /// <summary>
        /// On/off state captured by DisconnectFromDecoder and restored by ConnectToDecoder. It
        /// starts false, so the first connect leaves the scanner off.
        /// </summary>
        protected volatile bool _savedStateOn;
        /// <summary>
        /// Symbology set used whenever nothing usable is stored in shared preferences. Entries
        /// marked false are stored as disabled rather than left out.
        /// </summary>
        protected Dictionary<BarcodeType, bool> _defSettings = new Dictionary<BarcodeType, bool>
        {
            { BarcodeType.Code128, true },
            { BarcodeType.EAN128, true },
            { BarcodeType.GS1_128, true },
            { BarcodeType.GS1_128_Emu, true },
            { BarcodeType.AIM_128, true },
            { BarcodeType.AIM_128_Emu, true },
            { BarcodeType.DataMatrix, true } ,
            { BarcodeType.Micro_QR, true } ,
            { BarcodeType.QR, true } ,
            { BarcodeType.PDF417, true } ,
            { BarcodeType.Micro_PDF417, true },
            { BarcodeType.Aztec, true },
            { BarcodeType.EAN8, true },
            { BarcodeType.EAN13, true },
            { BarcodeType.UPCASupplemental2, true },
            { BarcodeType.UPCASupplemental5, true },
            { BarcodeType.UPCESupplemental2, true },
            { BarcodeType.UPCESupplemental5, true },
            { BarcodeType.EAN_8_Emu, false },
            { BarcodeType.EAN_13_Emu, false },
            { BarcodeType.ISSN, false },
            { BarcodeType.ISSN_Emu, false },
            { BarcodeType.ISBN10, false },
            { BarcodeType.ISBN_Emu, false },
            { BarcodeType.UPCA_Emu, false },
            { BarcodeType.UPCE_Emu, false },
            { BarcodeType.ITF_14_Emu, false },
            { BarcodeType.FIM, false},
        };
        /// <summary>
        /// Current symbology choices keyed by type, read by ApplySettings, ShowSettings and
        /// SaveSettingsToShared. It is concurrent because the settings broadcast handler writes to
        /// it as well as calls from the host.
        /// </summary>
        protected ConcurrentDictionary<BarcodeType, bool> _settings = new ConcurrentDictionary<BarcodeType, bool>();

        /// <summary>
        /// Key codes treated as the scan trigger by OnGlobalKeyDown and OnGlobalKeyUp; any other
        /// key is ignored.
        /// </summary>
        protected List<Keycode> _triggerKeys = new List<Keycode>()
        {
            Keycode.TvNetwork, Keycode.TvAntennaCable, Keycode.TvSatelliteService
        };

        #endregion

        #region Construction

        public NLSMT_Scanner(Context context) : base(context)
        {
            // The device scanner API is initialised with the service context before Initialize or
            // any other member uses it.
            CallanexApi.CallanexApi.Init(context);
        }
        #endregion

        #region Overridden from RemoteBarcodeScannerBase

        protected override void Dispose(bool disposing)
        {
            // Turning off first stops a scan in progress before the receivers are unregistered.
            // Both unregister helpers check their own state, so Dispose after
            // DisconnectFromDecoder does not unregister the result receiver a second time.
            TurnOff();
            UnregisterScanDataReceiverIfNeeded();
            UnregisterSettingsReceiverIfNeeded();
            base.Dispose(disposing);
        }

        //Use in preference
        public override bool IsSettingsAvailable => true;

        public override bool IsTurnedOn => _turnedOn;

        public override void Initialize()
        {
            Log.Write($"Callanex NLS_MTScanner initialize Start", Cleverence.Log.LogType.Debug);
            try
            {
                // Order matters: base setup, then receivers, then symbologies filled and applied,
                // then ConnectToDecoder, which reapplies defaults and the same symbologies and
                // restores the saved on/off state. Any exception ends the sequence and is only
                // logged, so later steps may not have run.
                base.Initialize();

                InitDevice();

                EnableDefaultBarcodeTypes();

                ConnectToDecoder();

                Log.Write($"Callanex NLS_MTScanner has been successfully initialized", Cleverence.Log.LogType.Debug);
            }
            catch (Exception ex)
            {
                Log.Write("Callanex NLS_MTScanner initialization error", ex, Cleverence.Log.LogType.Error);
            }
        }

        //Show settings when entry preference menu.
        public override void ShowSettings()
        {
            try
            {
                //Collect currently enabled symbologies to the settings list.
                FillSettings();

                // FillSettings has just made sure _settings is loaded or defaulted, so the
                // settings screen receives a non-empty list.
                var xmlList = new SettingAtomCollection();

                foreach (var symb in _settings)
                {
                    //На данный момент лучше всегда использовать конструктор SettingAtom(BarcodeType symbology, bool value, SettingAtomType type = SettingAtomType.bool), т,к. иначе (когда отправлять type в ) могут быть проблемы,тк изначальная задумка не прошла и не используется.
                    xmlList.Add(new SettingAtom(symb.Key, symb.Value));
                }

                var xmlSerializer = new XmlSerializer();
                // These type aliases must match those in NLSMT_SettingsReceiver, which
                // deserializes the edited list when it is broadcast back from the settings screen.
                xmlSerializer.TypeProvider.Add(typeof(SettingAtom), "Setting");
                xmlSerializer.TypeProvider.Add(typeof(SettingAtomCollection), "SettingsList");
                var xml = xmlSerializer.Serialize(xmlList);

                //Start new built-in SettingsActivity.
                var intent = new Intent(context, typeof(Cleverence.Barcoding.Perference.BarcodePreferenceActivity.SettingsActivity));
                intent.PutExtra("xml", xml);
                intent.SetFlags(ActivityFlags.PreviousIsTop);//add flags https://developer.android.com/reference/android/content/Intent.html
                // context is the service here, and starting an activity from a non-activity
                // context requires NewTask. AddFlags keeps the PreviousIsTop flag that SetFlags
                // set, replacing any earlier flags.
                intent.AddFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Log.Write("Show settings error ", ex, Cleverence.Log.LogType.Error);
            }
        }

        /// <summary>
        /// Подключение к декодеру
        /// </summary>
        /// <returns>true - если подключение прошло успешно, false - если отказ в подключении</returns>
        public override bool ConnectToDecoder()
        {
            // The default scanner configuration is applied first so that ApplySettings can
            // override the symbology switches afterwards. The result receiver is registered before
            // the saved on/off state is restored. Returns false only when one of these steps
            // throws, after logging the exception.
            try
            {
                //Apply default scanning params.
                CallanexApi.ScannerConfig.SetDefaultConfig();

                //Apply current saved settings for scanning barcodes 1D and 2D, enabling or disabling.
                ApplySettings();

                //Apply receiver for getting resulting barcode data
                RegisterScanDataReceiverIfNeeded();

                //Restore on (read) / off (not read) state
                if (_savedStateOn)
                    TurnOn();
                else TurnOff();

                return true;
            }
            catch (Exception e)
            {
                Log.Write(e);
                return false;
            }
        }

        /// <summary>
        /// Отключение декодера
        /// </summary>
        /// <returns>true - если отключение прошло успешно, false - если не удалось отключить</returns>
        public override bool DisconnectFromDecoder()
        {
            try
            {
                // Captured before detaching so the next ConnectToDecoder can restore whether
                // scanning was allowed; the flag itself is left unchanged here.
                _savedStateOn = IsTurnedOn;//Save current state read or not
                UnregisterScanDataReceiverIfNeeded();
                // Called after the result receiver is detached, so result broadcasts from now on
                // reach no receiver of this class until ConnectToDecoder registers it again.
                CallanexApi.ScannerConfig.ToggleTriggerKeysBinding(true);
                return true;
            }
            catch (Exception e)
            {
                Log.Write(e);
                return false;
            }
        }

        /// <summary>
        /// Включить декодер
        /// </summary>
        public override void TurnOn()
        {
            TurnSwitch(true);
        }

        /// <summary>
        /// Выключить декодер
        /// </summary>
        public override void TurnOff()
        {
            TurnSwitch(false);
        }
        #endregion

        #region Barcode types

        /// <summary>
        /// Включает заранее установленные типы сканируемых видов штрихкодов 
        /// </summary>
        public override void EnableDefaultBarcodeTypes()
        {
            FillSettings();//Collect currently enabled symbologies to the settings list.
            ApplySettings();//Apply all enabled (with default params) symbologies in Scanner SDK API.
        }

        /// <summary>
        /// Включает заранее вибранный тип сканируемых видов штрихкодов 
        /// </summary>
        /// <param name="type">Вид штрихкода, который требуется включить</param>
        /// <param name="enableOnlyThis">true - включить только этот вид штрихкода, остальное отключить</param>
        public override void EnableBarcodeType(BarcodeType type, bool enableOnlyThis)
        {
            // With enableOnlyThis, every listed symbology and every _settings entry is switched
            // off first, so afterwards only type is enabled among them, provided it is supported.
            // None of these changes is written to shared preferences.
            if (enableOnlyThis)
                DisableAllBarcodeTypes();
            SetBarcodeType(type, true);
        }

        /// <summary>
        /// Выключает заранее выбранный тип сканируемых видов штрихкодов 
        /// </summary>
        /// <param name="type">Вид штрихкода, который требуется выключить</param>
        public override void DisableBarcodeType(BarcodeType type)
        {
            SetBarcodeType(type, false);
        }

        /// <summary>
        /// Включает или выключает тип сканируемых штрихкодов
        /// </summary>
        /// <param name="type">Вид штрихкода</param>
        /// <param name="enable">true - включить, false - выключить</param>
        public void SetBarcodeType(BarcodeType type, bool enable)
        {
            // Maps the type to its enable parameter in the scanner configuration. A null result
            // means the type has no parameter, and then neither the scanner nor _settings is
            // changed.
            var parameter = CallanexApi.CallanexApi.BarcodeTypeToParam(type);
            if (parameter == null)
            {
                Log.Write("Not supported type", Cleverence.Log.LogType.Error);
                return;
            }
            // Setting Value on the parameter is what switches the symbology in the scanner.
            // _settings is updated only after that assignment, and nothing is saved to shared
            // preferences here.
            parameter.Value = enable ? OffOn.Enable : OffOn.Disable;
            _settings[type] = enable;
            // Re-run after every change because the EAN8 add-on options depend on whether EAN8
            // ended up enabled.
            CheckAddons();
        }
        #endregion

        #region Barcode scan result

        /// <summary>
        /// Передает полученный штрихкод дальше на обработку.
        /// </summary>
        /// <param name="barcode">Штрихкод в виде строки</param>
        /// <param name="type">Тип штрихкода</param>
        public void SendResultBarcodeData(string barcode, BarcodeType type)
        {
            // Clearing _reading lets the next trigger press start a new scan. This runs on the
            // worker task started by ScanBarcodeReceiver, not on the broadcast thread.
            _reading = false;
            OnScan(barcode, type);
        }
        #endregion

        #region Implementation
        protected override void OnGlobalKeyDown(View.KeyEventArgs e)
        {
            // RepeatCount is non-zero for auto-repeated events while the key is held, so only the
            // first press counts. A scan starts only when the scanner is turned on and no scan is
            // already running.
            int repeatCount = e.Event.RepeatCount;
            if (repeatCount == 0 && _turnedOn && !_reading)
            {
                if (_triggerKeys.Contains(e.KeyCode))
                {
                    CallanexApi.CallanexApi.StartScan();//Обнаружили клавишу сканирования, начинаем сканировать
                    // Set after StartScan, so a second key down before the result arrives is
                    // ignored.
                    _reading = true;
                }
            }
        }

        protected override void OnGlobalKeyUp(View.KeyEventArgs e)
        {
            int repeatCount = e.Event.RepeatCount;
            // Key up stops the scan only if this instance started one. After a result has arrived,
            // _reading is already false and the release does nothing.
            if (repeatCount == 0 && _reading)
            {
                if (_triggerKeys.Contains(e.KeyCode))
                {
                    _reading = false;
                    CallanexApi.CallanexApi.StopScan();
                }
            }
        }

        void InitDevice()
        {
            // Settings Receiver
            UnregisterSettingsReceiverIfNeeded();
            // Any earlier settings receiver is unregistered first, so calling InitDevice again
            // does not leave two receivers on the settings broadcast.
            _settingsReceiver = new NLSMT_SettingsReceiver();
            _settingsReceiver.SettingsReciverEvent += ApplySettingsFromReceive;
            // Edits from the settings screen arrive on this action as XML and reach
            // ApplySettingsFromReceive through the receiver's event.
            context.RegisterReceiver(_settingsReceiver, new IntentFilter("com.cleverence.SCANNER_SET_SETTINGS"));



            // ScanDataReceiver регистрация не должна зависеть от включения/выключения декодера
            RegisterScanDataReceiverIfNeeded();
        }

        protected void RegisterScanDataReceiverIfNeeded()
        {
            if (!_isRegisteredReceiver)
            {

                // A new receiver is created for each registration and bound to this scanner, so it
                // can check IsTurnedOn and deliver results.
                _scanDataReceiver = new ScanBarcodeReceiver(this);
                _scanDataIntentFilter = new IntentFilter("nlscan.action.SCANNER_RESULT");
                context.RegisterReceiver(_scanDataReceiver, _scanDataIntentFilter);

                _isRegisteredReceiver = true;
            }
        }
        protected void UnregisterScanDataReceiverIfNeeded()
        {
            // Guarded by the flag because Android throws when unregistering a receiver that is not
            // registered.
            if (_isRegisteredReceiver)
            {
                context.UnregisterReceiver(_scanDataReceiver);
                _isRegisteredReceiver = false;
            }
        }
        void UnregisterSettingsReceiverIfNeeded()
        {
            // Setting the field to null marks the receiver as unregistered, so a second call does
            // nothing.
            if (_settingsReceiver != null)
            {
                context.UnregisterReceiver(_settingsReceiver);
                _settingsReceiver = null;
            }
        }

        protected void ApplySettings()
        {
            // The null-conditional count makes a null or empty dictionary skip the loop.
            if (_settings?.Count > 0)
            {
                // Iterates over a snapshot because SetBarcodeType writes back into _settings.
                // Types without a scanner parameter are logged and skipped one at a time.
                foreach (var keyValuePair in _settings.ToList())
                {
                    SetBarcodeType(keyValuePair.Key, keyValuePair.Value);
                }
            }
        }

        /// <summary>
        /// Включает или выключает обработку кнопки сканирования
        /// </summary>
        /// <param name="state">true - включить, false - выключить</param>
        public void TurnSwitch(bool state)
        {
            // Turning off also stops a scan in progress and clears _reading, so the next TurnOn
            // starts from an idle state.
            if (!state)
            {
                if (_reading)
                {
                    CallanexApi.CallanexApi.StopScan();
                    _reading = false;
                }
            }
            // Turning on only sets the flag; scanning waits for the next trigger key down.
            _turnedOn = state;
        }

        protected void DisableAllBarcodeTypes()
        {
            // These enable parameters are switched off directly, without the BarcodeType mapping
            // that SetBarcodeType uses.
            var symbologies = new List<SymbologyParameter>
            {
                SymbologiesConfig.Code128.Enabled,
                SymbologiesConfig.EAN128.Enabled,
                SymbologiesConfig.GS1_DataBar.Enabled,
                SymbologiesConfig.AIM128.Enabled,
                SymbologiesConfig.EAN8.Enabled,
                SymbologiesConfig.EAN13.Enabled,
                SymbologiesConfig.ISSN.Enabled,
                SymbologiesConfig.ISBN.Enabled,
                SymbologiesConfig.UPCE.Enabled,
                SymbologiesConfig.UPCA.Enabled,
                SymbologiesConfig.Interleaved2of5.Enabled,
                SymbologiesConfig.ITF6.Enabled,
                SymbologiesConfig.ITF14.Enabled,
                SymbologiesConfig.Industrial25.Enabled,
                SymbologiesConfig.Standart25.Enabled,
                SymbologiesConfig.Code39.Enabled,
                SymbologiesConfig.Codabar.Enabled,
                SymbologiesConfig.Code93.Enabled,
                SymbologiesConfig.Code11.Enabled,
                SymbologiesConfig.Plessey.Enabled,
                SymbologiesConfig.MSI_Plessey.Enabled,
                SymbologiesConfig.PDF417.Enabled,
                SymbologiesConfig.QR.Enabled,
                SymbologiesConfig.DataMatrix.Enabled,
                SymbologiesConfig.ChineseSensibleCode.Enabled,
                SymbologiesConfig.Aztec.Enabled,
                SymbologiesConfig.MicroPDF417.Enabled,
                SymbologiesConfig.MicroQR.Enabled
            };
            foreach (var symbology in symbologies)
            {
                symbology.Value = OffOn.Disable;
            }

            // Every known type is then marked off in memory, so a later ApplySettings keeps them
            // off. The keys are copied first because the loop writes to the dictionary.
            foreach (var type in _settings.Keys.ToList())
            {
                _settings[type] = false;
            }
        }

        /// <summary>
        /// Проверка дополнений для штриход EAN8
        /// </summary>
        void CheckAddons()
        {
            // With EAN8 enabled, 2- and 5-digit add-ons are accepted but not required; otherwise
            // both are off. AddRequired is disabled in both branches.
            if (Equals(SymbologiesConfig.EAN8.Enabled.Value, OffOn.Enable))
            {
                SymbologiesConfig.EAN8.AddOns.Digit2.Value = OffOn.Enable;
                SymbologiesConfig.EAN8.AddOns.Digit5.Value = OffOn.Enable;
                SymbologiesConfig.EAN8.AddOns.AddRequired.Value = OffOn.Disable;
            }
            else
            {
                SymbologiesConfig.EAN8.AddOns.Digit2.Value = OffOn.Disable;
                SymbologiesConfig.EAN8.AddOns.Digit5.Value = OffOn.Disable;
                SymbologiesConfig.EAN8.AddOns.AddRequired.Value = OffOn.Disable;
            }
        }

        void FillSettings()
        {
            // Evaluated as !Load() || (_settings != null && _settings.Count == 0). Defaults
            // replace _settings when storage held no entries, or when _settings is still empty
            // after loading, and are then saved so the next load finds them. Example: a fresh
            // install has empty preferences, so _settings becomes a copy of _defSettings and all
            // of its entries are written.
            if (!LoadSettingFromShared() ||_settings != null && _settings.Count == 0)
            {
                // A copy, so later edits to _settings never change _defSettings.
                _settings = new ConcurrentDictionary<BarcodeType, bool>(_defSettings);
                SaveSettingsToShared();
            }
        }

        bool LoadSettingFromShared()
        {
            // The same private preferences file that SaveSettingsToShared writes; each key is a
            // BarcodeType name and each value a boolean.
            var data = context.GetSharedPreferences("ScannerSettings", FileCreationMode.Private);
            var settings = data.All;
            if (settings != null && settings.Count > 0)
            {
                foreach (var item in settings)
                    try
                    {
                        // Example: key "QR" with value true sets _settings[BarcodeType.QR] to
                        // true. A key that is not a BarcodeType name, or a value that is not a
                        // boolean, is logged and skipped, and the remaining entries still load.
                        var type = (BarcodeType)Enum.Parse(typeof(BarcodeType), item.Key);
                        var value = bool.Parse(item.Value.ToString());
                        _settings[type] = value;
                    }
                    catch(Exception ex)
                    {
                        Log.Write($"Setting parse error: {item.Key}", ex, Cleverence.Log.LogType.Error);
                    }
                // Returns true whenever the file had entries, even if all of them failed to parse;
                // FillSettings then relies on its empty-dictionary check.
                return true;
            }
            return false;
        }

        void ApplySettingsFromReceive(object sender, SettingAtomCollection settings)
        {
            // Received atoms overwrite or add entries in _settings, and types not in the message
            // keep their value. The scanner itself changes only when ApplySettings next runs, for
            // example in ConnectToDecoder.
            if (settings != null && settings.Count > 0)
                foreach (SettingAtom param in settings)
                    _settings[param.Type] = param.Value;
            // Saved even when the message was null or empty, which rewrites the current settings
            // unchanged.
            SaveSettingsToShared();
        }


        void SaveSettingsToShared()
        {
            var data = context.GetSharedPreferences("ScannerSettings", FileCreationMode.Private);
            // Entries are only added or overwritten, never removed, so a stored key stays in the
            // file even if it is missing from _settings. Each put is committed on its own.
            var editor = data.Edit();
            foreach (var element in _settings)
                editor.PutBoolean(element.Key.ToString(), element.Value).Commit();
        }
        #endregion
    }
}
