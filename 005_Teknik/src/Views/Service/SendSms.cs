/*
 * Sends an SMS to the customer of service document DocId. Load resolves the document's customer
 * and fills the name, the number and the template list. Picking a template copies its text into
 * the message box, which stays editable. Send calls Program.Sms, counts the reply as sent only if
 * it holds an OK status element, and records the message either way. It closes with OK only on
 * success.
 */
using DevExpress.XtraEditors;
using Model;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static CekirdekLib.Ekranlar.Yerlesim;

namespace Teknik.Views.Service
{
    /// <summary>SMS to the customer of the document DocId through the SMS panel; each message is kept in the sent-messages table.</summary>
    public class SendSms : XtraForm
    {
        public int DocId = -1;
        internal Cari_Kart Cari;

        public SendSms()
        {
            InitializeComponent();
        }

        private void SendSms_Load(object sender, EventArgs e)
        {
            var b = Program.Ceki.Get_Servis_Belge("where Id=" + DocId).FirstOrDefault();
            // With no document Cari stays null, so the label and number start empty and any
            // recorded message gets CariId -1.
            if (b != null) Cari = Program.Ceki.Get_Cari_Kart(CekirdekLib.CekirdekLib.FirmaId, "where Id=" + b.CariId).FirstOrDefault();
            lMusteri.Text = Cari?.Adi + (b != null ? "   (" + b.IslemNo + ")" : "");
            tNumara.Text = Cari?.Mobil;
            tSablon.Properties.DataSource = Program.Ceki.Get_MesajSablonlari();
        }

        private void tSablon_EditValueChanged(object sender, EventArgs e)
        {
            // Only a selected MesajSablonu row replaces the text, and it overwrites anything
            // already typed.
            if (tSablon.GetSelectedDataRow() is MesajSablonu s) tMesaj.Text = s.Sablon;
        }

        /// <summary>Sends, records the message with Gonderildi from the panel's answer and closes when it went out.</summary>
        private void bGonder_Click(object sender, EventArgs e)
        {
            // A blank message or number returns without sending or recording anything.
            if (tMesaj.Text.Trim() == "" || tNumara.Text.Trim() == "") return;
            string cevap = Program.Sms.SendSms(tMesaj.Text, tNumara.Text.Trim(), Program.Firm?.Firma_Adi ?? "");
            // A plain substring test: a reply containing "<status>OK</status>" counts as sent, and
            // any other reply counts as failed.
            bool gitti = cevap.Contains("<status>OK</status>");
            // The row is inserted whether or not the message went out; Gonderildi holds the
            // outcome.
            Program.Ceki.Sql_Run(new ServisGidenMesajlar { Id = -1, CariId = Cari?.Id ?? -1, Gonderildi = gitti, MesajTarihi = DateTime.Now, KullaniciId = Program.UserId, Mesaj = tMesaj.Text }, "I");
            if (!gitti)
            {
                // Shows the text of the first message element; when there is none the match fails
                // and Groups[1].Value is empty. The dialog stays open to retry.
                Program.Ceki.Ekran_Hata_Mesaji("Mesaj gönderilemedi..! " + Regex.Match(cevap, "<message>(.*?)</message>").Groups[1].Value, "Uyarı");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lMusteri = new LabelControl { Location = new System.Drawing.Point(100, 15) };
            this.tNumara = Kutu(new TextEdit(), "tNumara", 100, 40, 160);
            this.tSablon = Kutu(new LookUpEdit(), "tSablon", 100, 70, 300);
            this.tMesaj = Kutu(new MemoEdit(), "tMesaj", 100, 100, 300, 100);
            this.bGonder = Kutu(new SimpleButton { Text = "Gönder" }, "bGonder", 100, 212, 110, 30);
            this.bKapat = Kutu(new SimpleButton { Text = "Kapat" }, "bKapat", 290, 212, 110, 30);
            this.tSablon.Properties.DisplayMember = "SablonAdi";
            this.tSablon.Properties.ValueMember = "Id";
            this.tSablon.EditValueChanged += new EventHandler(this.tSablon_EditValueChanged);
            this.bGonder.Click += new EventHandler(this.bGonder_Click);
            this.bKapat.Click += (s, e) => Close();
            this.Controls.AddRange(new Control[] { Etiket("Müşteri", 12, 12), this.lMusteri, Etiket("Cep Telefonu", 12, 40), this.tNumara,
                Etiket("Şablon", 12, 70), this.tSablon, Etiket("Mesaj", 12, 100), this.tMesaj, this.bGonder, this.bKapat });
            this.ClientSize = new System.Drawing.Size(415, 255);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SendSms";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SMS Gönder";
            this.Load += new EventHandler(this.SendSms_Load);
        }

        private LabelControl lMusteri;
        internal TextEdit tNumara;
        internal LookUpEdit tSablon;
        internal MemoEdit tMesaj;
        private SimpleButton bGonder;
        private SimpleButton bKapat;
    }
}
