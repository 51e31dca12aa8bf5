/*
 * Shows a Bledy list as one list-view row per error, with English captions when DeklF.IsPolish is
 * false.
 */
using System.Windows.Forms;

namespace istat
{
    public partial class BledyF : Form
    {
        public BledyF(Bledy bledy)
        {
            InitializeComponent();
            if (!DeklF.IsPolish)
            {
                Text = "ist@t 2 - Errors";
                kolPozycja.Text = "Item";
                kolPole.Text = "Field";
                kolOpis.Text = "Message";
            }
            // Rows follow the list order; the position is shown as text.
            foreach (Blad b in bledy)
                listaBledow.Items.Add(new ListViewItem(new string[] { b.pozycja.ToString(), b.pole, b.opis }));
        }
    }
}
