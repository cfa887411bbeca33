/*
 * Opens the application's screens from one place and keeps a static reference to each, so every
 * Base instance reaches the same form objects. Home, customer and pending-service pages are MDI
 * children of bForm. Each is looked up by form name in Application.OpenForms, created only when it
 * is absent, and otherwise just shown and brought forward. The SMS, support, delivery and
 * add-support screens are new modal dialogs on every call, each given its Id or DocId before
 * ShowDialog. Two helpers cover input: one turns typed letters into upper case, and one flags grid
 * rows that still hold a default value.
 */
using CekirdekLib;
using CekirdekLib.Ekranlar;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Windows.Forms;
using Teknik.Properties;
using Teknik.Views;
using Teknik.Views.Service;

namespace Teknik.Controllers
{
    public class Base
    {
        public static int customerId = -1;
        /// <summary>
        /// Every MDI child created below takes bForm as its MdiParent, so bForm must hold the
        /// container form before those methods run.
        /// </summary>
        public static BaseForm bForm;
        public static HomePage fHome;
        public static AddSupport fSupport;
        public static PendingService fService;
        public static CustomerPage fCustomerPage;
        public static SupportPage fSupportPage;
        public static DeliveryItem fDelivery;
        public static SendSms fSms;
        public void GetHomePage()
        {
            // The lookup is by form Name. When a match is found, the instance already in fHome is
            // reused, so only one home page is open at a time.
            if (Application.OpenForms["HomePage"] == null)
            {
                fHome = new HomePage()
                {
                    MdiParent = bForm
                };
                fHome.Show();
            }
            else
            {
                fHome.Show();
                fHome.BringToFront();
            }
        }
        public void GetSmsPage(int DocId = -1)
        {
            fSms = new SendSms();
            fSms.DocId = DocId;
            fSms.ShowDialog();
        }
        public void GetCustomerPage(int Id = -1)
        {
            // Id is applied only when the page is created. If a customer page is already open, it
            // keeps its earlier Id and is just brought forward.
            if (Application.OpenForms["CustomerPage"] == null)
            {
                fCustomerPage = new CustomerPage()
                {
                    MdiParent = bForm,
                    Id = Id,
                };
                fCustomerPage.Show();
            }
            else
            {
                fCustomerPage.Show();
                fCustomerPage.BringToFront();
            }
        }
        public void GetServiceForm()
        {
            if (Application.OpenForms["PendingService"] == null)
            {
                fService = new PendingService()
                {
                    MdiParent = bForm
                };
                fService.Show();
            }
            else
            {
                fService.Show();
                fService.BringToFront();
            }
        }
        public void GetSupportPage(int Id = -1)
        {
            fSupportPage = new SupportPage();
            fSupportPage.Id = Id;
            fSupportPage.ShowDialog();
        }
        public void GetDeliveryPage(int Id = -1)
        {
            fDelivery = new DeliveryItem();
            fDelivery.Id = Id;
            fDelivery.ShowDialog();
        }
        public void GetTextUpper(KeyPressEventArgs e, TextEdit TextBox)
        {
            // The assignment sets e.Handled to the test itself. Uppercase and control keys leave
            // it false and are handled normally, while any other key is swallowed and reinserted
            // in upper case. For example, with text "AB", the caret at 1 and key 'c', the result
            // is "ACB" with the caret at 2.
            if (e.Handled = !char.IsUpper(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;

                int st = TextBox.SelectionStart;

                TextBox.Text = TextBox.Text.Insert(st, e.KeyChar.ToString().ToUpper());

                TextBox.Select(st + 1, 0);
            }
        }
        public void GetSupportForm(int Id = -1)
        {
            fSupport = new AddSupport();
            fSupport.Id = Id;
            fSupport.ShowDialog();
        }
        public void Ekran_Yazici(string Dizin, DataSet Veri)
        {
            // If a Yazici_Ekrani form is already open, nothing happens. Otherwise a modal one is
            // opened with the template path and the data.
            Form fc = Application.OpenForms["Yazici_Ekrani"];
            if (fc == null)
            {
                Yazici_Ekrani fr = new Yazici_Ekrani();
                fr.SablonDosyasıYolu = Dizin;
                fr.Veri = Veri;
                fr.ShowDialog();
            }
        }
        public bool CheckEmptyGrid(GridView Grid, string Column, string DefaultValue)
        {
            bool Check = true;
            int RowCount = Grid.RowCount;
            if (RowCount > 0)
            {
                // The loop index is used as the row handle. The warning is shown once for each row
                // whose cell text equals DefaultValue, and any such row makes the result false.
                for (int i = 0; i < RowCount; i++)
                {
                    if (Grid.GetRowCellValue(i, Column).ToString() == DefaultValue)
                    {
                        Check = false;
                        XtraMessageBox.Show("Bir satır boşken yeni bir satır ekleyemezsiniz..!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            return Check;
        }
    }
}
