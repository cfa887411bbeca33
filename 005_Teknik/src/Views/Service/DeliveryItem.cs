using DevExpress.XtraEditors;

namespace Teknik.Views.Service
{
    public class DeliveryItem : XtraForm
    {
        public int Id = -1;
        public DeliveryItem()
        {
            Name = "DeliveryItem";
        }
    }
}
