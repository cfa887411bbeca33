using System.Configuration;

namespace Teknik.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EtiketSablonu
        {
            get
            {
                return ((string)(this["EtiketSablonu"]));
            }
            set
            {
                this["EtiketSablonu"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HariciEtiketSablonu
        {
            get
            {
                return ((string)(this["HariciEtiketSablonu"]));
            }
            set
            {
                this["HariciEtiketSablonu"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ServisFormuSablonu
        {
            get
            {
                return ((string)(this["ServisFormuSablonu"]));
            }
            set
            {
                this["ServisFormuSablonu"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TeslimatSablonu
        {
            get
            {
                return ((string)(this["TeslimatSablonu"]));
            }
            set
            {
                this["TeslimatSablonu"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ServisIslemSablonu
        {
            get
            {
                return ((string)(this["ServisIslemSablonu"]));
            }
            set
            {
                this["ServisIslemSablonu"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BelgeYazici
        {
            get
            {
                return ((string)(this["BelgeYazici"]));
            }
            set
            {
                this["BelgeYazici"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EtiketYazici
        {
            get
            {
                return ((string)(this["EtiketYazici"]));
            }
            set
            {
                this["EtiketYazici"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int KullaniciId
        {
            get
            {
                return ((int)(this["KullaniciId"]));
            }
            set
            {
                this["KullaniciId"] = value;
            }
        }



        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SmsKullanici
        {
            get
            {
                return ((string)(this["SmsKullanici"]));
            }
            set
            {
                this["SmsKullanici"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SmsSifre
        {
            get
            {
                return ((string)(this["SmsSifre"]));
            }
            set
            {
                this["SmsSifre"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Union
        {
            get
            {
                return ((bool)(this["Union"]));
            }
            set
            {
                this["Union"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Yurtdisi
        {
            get
            {
                return ((bool)(this["Yurtdisi"]));
            }
            set
            {
                this["Yurtdisi"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int FirmaId
        {
            get
            {
                return ((int)(this["FirmaId"]));
            }
            set
            {
                this["FirmaId"] = value;
            }
        }
    }
}
