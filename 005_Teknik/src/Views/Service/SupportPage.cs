using DevExpress.XtraEditors;

namespace Teknik.Views.Service
{
    public class SupportPage : XtraForm
    {
        public int Id = -1;
        public SupportPage()
        {
            Name = "SupportPage";
        }
    }
}
