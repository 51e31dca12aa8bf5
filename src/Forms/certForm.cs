/*
 * Lists the certificates that have a private key from the current user's personal store. The one
 * chosen on OK is published through the static cert field.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace istat
{
    public partial class certForm : Form
    {
        /// <summary>
        /// Static, so the choice outlives the form; it holds the last OK selection.
        /// </summary>
        public static X509Certificate2 cert;

        public certForm()
        {
            InitializeComponent();
            X509Store magazyn = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            magazyn.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 c in magazyn.Certificates)
            {
                if (!c.HasPrivateKey)
                    continue;
                // The columns are subject simple name, issuer simple name and expiry date; the
                // certificate itself is kept in Tag.
                ListViewItem pozycja = new ListViewItem(new string[] { c.GetNameInfo(X509NameType.SimpleName, false), c.GetNameInfo(X509NameType.SimpleName, true), c.NotAfter.ToString("yyyy-MM-dd") });
                pozycja.Tag = c;
                listaCertyfikatow.Items.Add(pozycja);
            }
            magazyn.Close();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // With no selection the form stays open and cert keeps its previous value.
            if (listaCertyfikatow.SelectedItems.Count == 0)
            {
                if (DeklF.IsPolish)
                    MessageBox.Show("Wybierz certyfikat");
                else
                    MessageBox.Show("Choose a certificate");
                return;
            }
            cert = (X509Certificate2)listaCertyfikatow.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
        }
    }
}
