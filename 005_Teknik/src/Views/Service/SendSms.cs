using DevExpress.XtraEditors;

namespace Teknik.Views.Service
{
    public class SendSms : XtraForm
    {
        public int DocId = -1;
        public SendSms()
        {
            Name = "SendSms";
        }
    }
}
