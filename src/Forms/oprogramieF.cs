/*
 * About box showing the assembly version as major.minor.build, labelled in Polish or English
 * according to DeklF.IsPolish.
 */
using System.Reflection;
using System.Windows.Forms;

namespace istat
{
    public partial class oprogramieF : Form
    {
        public oprogramieF()
        {
            InitializeComponent();
            wersjaLabel.Text = (DeklF.IsPolish ? "Wersja " : "Version ") + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        }
    }
}
