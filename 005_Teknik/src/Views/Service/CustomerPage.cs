using DevExpress.XtraEditors;

namespace Teknik.Views.Service
{
    public class CustomerPage : XtraForm
    {
        public int Id = -1;
        public CustomerPage()
        {
            Name = "CustomerPage";
        }
    }
}
