/*
 * Event handlers for the declaration form. They show the help dialog, filter keys typed into
 * numeric fields, mark the form as changed, and ask whether to save on close. They also print or
 * preview the declaration and measure how much text fits in a field. Both print paths follow the
 * same steps: pick the goods list (Towary in correction mode, DeklTow otherwise), reset the paging
 * state, check it by generating XML, then hand drawing to printDoc_PrintPage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;

namespace istat
{
    public partial class DeklF : Form
    {
        private void pomocToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                pomocF dlg = new pomocF(inidir);
                dlg.ShowDialog();
            }
            catch (Exception) {
                // Any exception from building or showing pomocF is reported as a missing or
                // damaged help file.
                if (IsPolish) MessageBox.Show("Brak pliku pomoc.rtf lub błąd w pliku pomoc.rtf");
                else MessageBox.Show("There is not help file 'help.rtf' or error in help file 'help.rtf'");
            }
        }

        //sprawdzanie co jest wpisywane do pola tekstowego dla liczb
        private void numeric_KeyPress( object sender, KeyPressEventArgs e ) 
		{
			// A period is turned into a comma, so either decimal key gives a comma.
			if(e.KeyChar=='.') e.KeyChar=',';
			// Any key other than a digit, backspace (8), Ctrl+C (3), Ctrl+V (22) or a comma is
			// dropped by setting it to '\0'.
			if( ( e.KeyChar < '0' | e.KeyChar > '9' ) & e.KeyChar!=8 &  e.KeyChar!=3 & e.KeyChar!=22 & e.KeyChar!=',' ) e.KeyChar='\0';
		}

		private void TextChanged_zmiana( object sender, EventArgs e) {
			// HasChanges is what makes the closing handler ask whether to save.
			HasChanges=true;
			aktualizujNrWlasny();
		}

		private void DeklF_FormClosing(object sender, FormClosingEventArgs e)
		{
			DialogResult result=DialogResult.No;
			bool zapisywac=true;
			string nazwa_pliku_komunikat;
            if (nazwa_pliku != "")
                nazwa_pliku_komunikat = " w pliku " + nazwa_pliku;
            else
                nazwa_pliku_komunikat = "";
            // In correction mode the file name is left out of the save prompt.
            if (korekta)
                nazwa_pliku_komunikat = "";
            if(!HasChanges) result=DialogResult.No;
			else {
				if(IsPolish)
					result=MessageBox.Show("Czy zapisać zmiany"+nazwa_pliku_komunikat+"?","ist@t 2",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				else result = MessageBox.Show("Save changes" + nazwa_pliku_komunikat + "?", "ist@t 2", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question); 
			}			
            // Answering Yes saves through SaveDeclaration(false), or through zapisz_IST in
            // correction mode; a false result is kept in zapisywac.
            if(result==DialogResult.Yes) if(!korekta) zapisywac=SaveDeclaration(false); else zapisywac=zapisz_IST();

            // The form closes only after Yes or No with no failed save. For example, Yes followed
            // by a save that returns false cancels the close, and so does Cancel.
            if (!((result == DialogResult.No | result == DialogResult.Yes) & zapisywac))
			{			
				e.Cancel=true;
			}
		}

        private void drukuj_Click(object sender, EventArgs e)
        {
            Tab.Focus();
            if (korekta)
                Goods = Towary;
            else
                Goods = DeklTow;
            // The paging state is reset so the page handler starts at the first item with
            // first-page layout.
            printPosition = 0;
            pierwsza_str = true;

            XmlDocument xdoc;
            if (korekta)
                xdoc = genXMList(Towary);
            else
                xdoc = genXMList(DeklTow);
            // A null result from genXMList means the declaration has errors; the XML is used only
            // for this check.
            if (xdoc!=null)
            {
                PrintDocument p = new PrintDocument();
                p.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintPage);
                p.Print();
            }
            else
                if (IsPolish)
                    MessageBox.Show("Nie można wydrukować zgłoszenia z powodu błędów");
                else MessageBox.Show("Can not print the declaration due to errors");
        }

        private void podglWydruku_Click(object sender, EventArgs e)
        {
            Tab.Focus();
            if (korekta)
                Goods = Towary;
            else
                Goods = DeklTow;
            printPosition = 0;
            pierwsza_str = true;

            XmlDocument xdoc;
            if (korekta)
                xdoc = genXMList(Towary);
            else
                xdoc = genXMList(DeklTow);
            if (xdoc!=null)
            {
                PrintDocument p = new PrintDocument();
                p.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintPage);
                dlgPrintPreview.Document = p;
                dlgPrintPreview.Height = 540;
                dlgPrintPreview.Width = 420;
                dlgPrintPreview.ShowDialog(this);
            }
            else
                if (IsPolish)
                    MessageBox.Show("Nie można wygenerować podglądu wydruku zgłoszenia z powodu błędów");
                else
                    MessageBox.Show("Unable to generate a print preview due to errors");
        }

        //obliczenie od którego znaku zmieni się rozmiar pola do pisania przy symulacji pisania na maszynie
        //dla danego rozmiaru czcionki
        private int zakres(string s, Font f, int rozmiar_pola)
        {
            int i;
            i = 1;
            Graphics g = CreateGraphics();

            while (i < s.Length && g.MeasureString(s.Substring(0,i),f).Width<rozmiar_pola) i = i + 1;
            // The Graphics made by CreateGraphics is disposed here because it holds a device
            // context.
            g.Dispose();
            return i;
        }
    }
}
