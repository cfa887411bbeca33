/*
 * Records the handover of one service document. Load reads the document and its customer, then
 * pre-fills the receiver with the customer's name and the date with now; a missing document closes
 * the form at once. Deliver inserts a completion record. Only when that insert returns a positive
 * result does it set the document's status to delivered, update the document and close with OK.
 */
using DevExpress.XtraEditors;
using Model;
using System;
using System.Linq;
using System.Windows.Forms;
using static CekirdekLib.Ekranlar.Yerlesim;

namespace Teknik.Views.Service
{
    /// <summary>Handover of the document Id: who receives it; records the delivery and sets the status to delivered.</summary>
    public class DeliveryItem : XtraForm
    {
        /// <summary>
        /// Must be set before showing; an Id with no document closes the form in Load.
        /// </summary>
        public int Id = -1;
        internal ServisBelge Belge;
        // DurumId that GetServiceSQL reads as "Teslim Edildi"; the job board lists 0-6 only.
        internal const int TeslimEdildi = 7;

        public DeliveryItem()
        {
            InitializeComponent();
        }

        private void DeliveryItem_Load(object sender, EventArgs e)
        {
            Belge = Program.Ceki.Get_Servis_Belge("where Id=" + Id).FirstOrDefault();
            // Belge stays null here, so the deliver button is never reached without a document.
            if (Belge == null) { Close(); return; }
            var cari = Program.Ceki.Get_Cari_Kart(CekirdekLib.CekirdekLib.FirmaId, "where Id=" + Belge.CariId).FirstOrDefault();
            lBilgi.Text = Belge.IslemNo + "   " + cari?.Adi + "   " + cari?.Mobil + "\nParçalar: " + Belge.ParcaAciklama
                + "\nYapılan İşlem: " + Belge.IslemAciklama + "\nİşlem Ücreti: " + Belge.Toplam.ToString("n2");
            Text = "Teslimat - " + Belge.IslemNo;
            // Empty when the customer card is not found, since cari?.Adi gives null.
            tTeslimAlan.Text = cari?.Adi;
            tTarih.DateTime = DateTime.Now;
        }

        private void bTeslimEt_Click(object sender, EventArgs e)
        {
            var t = new ServisTamamlanan { Id = -1, Tarih = tTarih.DateTime, TeslimAlan = tTeslimAlan.Text.Trim(), BelgeId = Id, CariId = Belge.CariId,
                KullaniciId = Program.UserId, Donem = CekirdekLib.CekirdekLib.Donem, Stok_BelgeId = -1 };
            // A non-positive insert result stops here, leaving the status unchanged and the dialog
            // open.
            if (Program.Ceki.Sql_Run(t, "I") <= 0) return;
            Belge.DurumId = TeslimEdildi;
            // The update's result is not checked; OK follows once the insert has succeeded.
            Program.Ceki.Sql_Run(Belge, "U");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lBilgi = new LabelControl { Location = new System.Drawing.Point(12, 12), AutoSizeMode = LabelAutoSizeMode.None, Size = new System.Drawing.Size(456, 70) };
            this.tTeslimAlan = Kutu(new TextEdit(), "tTeslimAlan", 110, 92, 358);
            this.tTarih = Kutu(new DateEdit(), "tTarih", 110, 122, 160);
            this.bTeslimEt = Kutu(new SimpleButton { Text = "Teslim Et" }, "bTeslimEt", 12, 160, 110, 30);
            this.bKapat = Kutu(new SimpleButton { Text = "Kapat" }, "bKapat", 358, 160, 110, 30);
            this.bTeslimEt.Click += new EventHandler(this.bTeslimEt_Click);
            this.bKapat.Click += (s, e) => Close();
            this.Controls.AddRange(new Control[] { this.lBilgi, Etiket("Teslim Alan", 12, 92), this.tTeslimAlan, Etiket("Teslim Tarihi", 12, 122), this.tTarih, this.bTeslimEt, this.bKapat });
            this.ClientSize = new System.Drawing.Size(480, 202);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DeliveryItem";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Teslimat";
            this.Load += new EventHandler(this.DeliveryItem_Load);
        }

        private LabelControl lBilgi;
        internal TextEdit tTeslimAlan;
        internal DateEdit tTarih;
        private SimpleButton bTeslimEt;
        private SimpleButton bKapat;
    }
}
