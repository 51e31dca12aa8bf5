/*
 * Loads pomoc.rtf from the given directory into the help text box.
 */
using System.Windows.Forms;

namespace istat
{
    public partial class pomocF : Form
    {
        public pomocF(string inidir)
        {
            InitializeComponent();
            tekstPomocy.LoadFile(inidir + "/pomoc.rtf");
        }
    }
}
