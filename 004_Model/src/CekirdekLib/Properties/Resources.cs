// Placeholder: the library's status images, blank 16x16 bitmaps (the real images are not in the sources).
using System.Drawing;

namespace CekirdekLib.Properties
{
    /// <summary>The library's status images (blank placeholders, 16x16).</summary>
    public static class Resources
    {
        private static Bitmap Bos() => new Bitmap(16, 16);
        public static Bitmap baglanti { get; } = Bos();
        public static Bitmap baglanti_yok { get; } = Bos();
        public static Bitmap bos { get; } = Bos();
        public static Bitmap gonderildi { get; } = Bos();
        public static Bitmap gonderilmedi { get; } = Bos();
        public static Bitmap kontrol16 { get; } = Bos();
        public static Bitmap yukleniyor16 { get; } = Bos();
    }
}
