namespace Teknik.Properties {
    /// <summary>
    ///   Yerelleştirilmiş dizeleri aramak gibi işlemler için kesin türlendirilmiş kaynak sınıfı.
    /// </summary>
    // Bu sınıf ResGen veya Visual Studio tarafından otomatik olarak oluşturuldu.
    // Bunu düzenlemek için lütfen .ResX dosyanızı düzenleyin ve ardından /str seçeneği ile ResGen'ı
    // yeniden çalıştırın veya VS projelerinizi oluşturun.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Bu sınıf tarafından kullanılan önbelleğe alınmış ResourceManager örneğini döndürür.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Teknik.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Geçerli iş parçacığı için CurrentUICulture özelliğini geçersiz kılar
        ///   ResourceManager kullanarak bu sınıf.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   add (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap add__Custom_ {
            get {
                object obj = ResourceManager.GetObject("add (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   add (Custom) (2) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap add__Custom___2_ {
            get {
                object obj = ResourceManager.GetObject("add (Custom) (2)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   attachment (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap attachment__Custom_ {
            get {
                object obj = ResourceManager.GetObject("attachment (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   backup öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap backup {
            get {
                object obj = ResourceManager.GetObject("backup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   bekleyenislem öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap bekleyenislem {
            get {
                object obj = ResourceManager.GetObject("bekleyenislem", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   cancel (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap cancel__Custom_ {
            get {
                object obj = ResourceManager.GetObject("cancel (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   chat_exclamation (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap chat_exclamation__Custom_ {
            get {
                object obj = ResourceManager.GetObject("chat_exclamation (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   checkered_flag öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap checkered_flag {
            get {
                object obj = ResourceManager.GetObject("checkered_flag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   checkmark (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap checkmark__Custom_ {
            get {
                object obj = ResourceManager.GetObject("checkmark (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   checkmark (Custom) (2) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap checkmark__Custom___2_ {
            get {
                object obj = ResourceManager.GetObject("checkmark (Custom) (2)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   close (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap close__Custom_ {
            get {
                object obj = ResourceManager.GetObject("close (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   close (Custom) (2) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap close__Custom___2_ {
            get {
                object obj = ResourceManager.GetObject("close (Custom) (2)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   company (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap company__Custom_ {
            get {
                object obj = ResourceManager.GetObject("company (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   edit öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject("edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   edit (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap edit__Custom_ {
            get {
                object obj = ResourceManager.GetObject("edit (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   file (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap file__Custom_ {
            get {
                object obj = ResourceManager.GetObject("file (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   gear (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap gear__Custom_ {
            get {
                object obj = ResourceManager.GetObject("gear (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   giris öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap giris {
            get {
                object obj = ResourceManager.GetObject("giris", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   grouped_data (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap grouped_data__Custom_ {
            get {
                object obj = ResourceManager.GetObject("grouped_data (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   home öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap home {
            get {
                object obj = ResourceManager.GetObject("home", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   hourglass öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap hourglass {
            get {
                object obj = ResourceManager.GetObject("hourglass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   hourglass (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap hourglass__Custom_ {
            get {
                object obj = ResourceManager.GetObject("hourglass (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   id öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap id {
            get {
                object obj = ResourceManager.GetObject("id", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   islemyok öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap islemyok {
            get {
                object obj = ResourceManager.GetObject("islemyok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   logo öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap logo {
            get {
                object obj = ResourceManager.GetObject("logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   notepad (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap notepad__Custom_ {
            get {
                object obj = ResourceManager.GetObject("notepad (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Offset_Print-16 öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap Offset_Print_16 {
            get {
                object obj = ResourceManager.GetObject("Offset_Print-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   p-ikon öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap p_ikon {
            get {
                object obj = ResourceManager.GetObject("p-ikon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   preview (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap preview__Custom_ {
            get {
                object obj = ResourceManager.GetObject("preview (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   printer öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap printer {
            get {
                object obj = ResourceManager.GetObject("printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   printer (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap printer__Custom_ {
            get {
                object obj = ResourceManager.GetObject("printer (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   printer (Custom) (2) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap printer__Custom___2_ {
            get {
                object obj = ResourceManager.GetObject("printer (Custom) (2)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   report2 (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap report2__Custom_ {
            get {
                object obj = ResourceManager.GetObject("report2 (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   salesman öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap salesman {
            get {
                object obj = ResourceManager.GetObject("salesman", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   search (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap search__Custom_ {
            get {
                object obj = ResourceManager.GetObject("search (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   search (Custom)1 öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap search__Custom_1 {
            get {
                object obj = ResourceManager.GetObject("search (Custom)1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   sms öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap sms {
            get {
                object obj = ResourceManager.GetObject("sms", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   technical_wrench (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap technical_wrench__Custom_ {
            get {
                object obj = ResourceManager.GetObject("technical_wrench (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   user_awake (Custom) öğesine benzeyen bir Bitmap arar.
        /// </summary>
        internal static System.Drawing.Bitmap user_awake__Custom_ {
            get {
                object obj = ResourceManager.GetObject("user_awake (Custom)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
