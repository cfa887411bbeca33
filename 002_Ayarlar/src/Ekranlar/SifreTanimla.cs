/*
 * Dialog that stores the entered password, passed through Program.Ceki.Isle_Sifrele, in the
 * caller-set KHesabi; its OK button also closes it with DialogResult.OK.
 */
using Model;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Ayarlar.Ekranlar
{
    public partial class SifreTanimla : XtraForm
    {
        /// <summary>
        /// Must be assigned before OK is clicked, since the click handler dereferences it.
        /// </summary>
        public Sys_Kullanici KHesabi;

        public SifreTanimla()
        {
            InitializeComponent();
        }

        private void bTamam_Click(object sender, EventArgs e)
        {
            KHesabi.Sifre = Program.Ceki.Isle_Sifrele(tSifre.Text);
        }

        private void SifreTanimla_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
