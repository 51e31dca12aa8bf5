/*
 * Import options dialog: the caller sets Plik, and the user picks an encoding and a header flag.
 * pokazPoczatek previews up to ten lines of the file in that encoding.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace istat
{
    public partial class formKreatotImportu : Form
    {
        /// <summary>
        /// Indexed by kodowanieCb position, so its order must match the combo items.
        /// </summary>
        private static readonly int[] stronyKodowe = { 65001, 1250, 28592 };
        public string Plik = "";

        public formKreatotImportu()
        {
            InitializeComponent();
            // Selects the first entry so Kodowanie has a valid index before any preview.
            kodowanieCb.SelectedIndex = 0;
        }

        public int Kodowanie
        {
            get { return stronyKodowe[kodowanieCb.SelectedIndex]; }
        }

        public bool maNaglowek
        {
            get { return naglowekCb.Checked; }
        }

        private void pokazPoczatek(object sender, EventArgs e)
        {
            StringBuilder poczatek = new StringBuilder();
            try
            {
                using (StreamReader plik = new StreamReader(Plik, Encoding.GetEncoding(Kodowanie)))
                {
                    string linia;
                    for (int i = 0; i < 10 && (linia = plik.ReadLine()) != null; i++)
                        poczatek.AppendLine(linia);
                }
            }
            catch (Exception ex)
            {
                // On any failure, including an empty Plik, the preview shows the exception message
                // instead.
                poczatek.Append(ex.Message);
            }
            podglad.Text = poczatek.ToString();
        }
    }
}
