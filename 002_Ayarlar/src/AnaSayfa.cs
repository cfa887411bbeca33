/*
 * Hosts the settings screens in a Fluent form: each accordion element's Click handler shows one
 * screen in the SayfaIcerik container and puts the element's text in the title bar item tSayfa.
 * Each handler takes its screen from the static Aktiflik member of that screen's class and checks
 * whether it is already in the container. Only one screen sits in SayfaIcerik at a time, because a
 * different screen clears the container before it is added. Closing this form ends the message
 * loop of the UI thread.
 */
using Ayarlar.Ekranlar;
using CekirdekLib;
using DevExpress.XtraBars;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Navigation;
using System;
using System.Linq;
using System.Windows.Forms;
namespace Ayarlar
{
    public partial class AnaSayfa : FluentDesignForm
    {
        public AnaSayfa()
        {
            InitializeComponent();
        }

        private void bFirma_Click(object sender, EventArgs e)
        {
            // Copying the element text keeps the title bar in step with the chosen menu entry; the
            // null-coalescing turns a null Text into an empty caption.
            tSayfa.Caption = bFirma.Text ?? "";
            // The Contains check compares object identity, so clicking the already shown entry
            // skips the clear-and-add step and only brings the screen to the front again.
            if (!SayfaIcerik.Controls.Contains(Firma.Aktiflik))
            {
                // Clear removes the previous screen from the container but does not dispose it, so
                // any object still holding that screen keeps it alive.
                SayfaIcerik.Controls.Clear();
                SayfaIcerik.Controls.Add(Firma.Aktiflik);
                // Fill docking is set after Add so the screen sizes to SayfaIcerik's client area.
                Firma.Aktiflik.Dock = DockStyle.Fill;
            }
            Firma.Aktiflik.BringToFront();
        }

        private void bKullanici_Click(object sender, EventArgs e)
        {
            tSayfa.Caption = bKullanici.Text ?? "";
            if (!SayfaIcerik.Controls.Contains(Kullanici.Aktiflik))
            {
                SayfaIcerik.Controls.Clear();
                SayfaIcerik.Controls.Add(Kullanici.Aktiflik);
                Kullanici.Aktiflik.Dock = DockStyle.Fill;
            }
            Kullanici.Aktiflik.BringToFront();
        }


        private void bIceriStokAktar_Click(object sender, EventArgs e)
        {
            tSayfa.Caption = bIceriStokAktar.Text ?? "";
            if (!SayfaIcerik.Controls.Contains(IceriStokAktar.Aktiflik))
            {
                SayfaIcerik.Controls.Clear();
                SayfaIcerik.Controls.Add(IceriStokAktar.Aktiflik);
                IceriStokAktar.Aktiflik.Dock = DockStyle.Fill;
            }
            IceriStokAktar.Aktiflik.BringToFront();
        }

        private void bKisisellestirme_Click(object sender, EventArgs e)
        {
            tSayfa.Caption = bKisisellestirme.Text ?? "";
            if (!SayfaIcerik.Controls.Contains(Kisisellestirme.Aktiflik))
            {
                SayfaIcerik.Controls.Clear();
                SayfaIcerik.Controls.Add(Kisisellestirme.Aktiflik);
                Kisisellestirme.Aktiflik.Dock = DockStyle.Fill;
            }
            Kisisellestirme.Aktiflik.BringToFront();
        }


        private void bIceriCariAktar_Click(object sender, EventArgs e)
        {
            tSayfa.Caption = bIceriCariAktar.Text ?? "";
            if (!SayfaIcerik.Controls.Contains(IceriCariAktar.Aktiflik))
            {
                SayfaIcerik.Controls.Clear();
                SayfaIcerik.Controls.Add(IceriCariAktar.Aktiflik);
                IceriCariAktar.Aktiflik.Dock = DockStyle.Fill;
            }
            IceriCariAktar.Aktiflik.BringToFront();
        }

        private void bSqlCalistir_Click(object sender, EventArgs e)
        {
            tSayfa.Caption = bSqlCalistir.Text ?? "";
            if (!SayfaIcerik.Controls.Contains(SqlSorgu.Aktiflik))
            {
                SayfaIcerik.Controls.Clear();
                SayfaIcerik.Controls.Add(SqlSorgu.Aktiflik);
                SqlSorgu.Aktiflik.Dock = DockStyle.Fill;
            }
            SqlSorgu.Aktiflik.BringToFront();
        }

        private void bPersonel_Click(object sender, EventArgs e)
        {
            // Same pattern as the other handlers, with PersonelPrim as the screen shown for the
            // personnel entry.
            tSayfa.Caption = bPersonel.Text ?? "";
            if (!SayfaIcerik.Controls.Contains(PersonelPrim.Aktiflik))
            {
                SayfaIcerik.Controls.Clear();
                SayfaIcerik.Controls.Add(PersonelPrim.Aktiflik);
                PersonelPrim.Aktiflik.Dock = DockStyle.Fill;
            }
            PersonelPrim.Aktiflik.BringToFront();
        }

        private void AnaSayfa_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ExitThread stops the message loop on this thread and closes its forms, so closing
            // this form ends the UI thread's message loop.
            Application.ExitThread();
        }
    }
}
