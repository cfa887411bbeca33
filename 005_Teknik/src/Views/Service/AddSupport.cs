using DevExpress.XtraEditors;

namespace Teknik.Views.Service
{
    public class AddSupport : XtraForm
    {
        public int Id = -1;
        public AddSupport()
        {
            Name = "AddSupport";
        }
    }
}
