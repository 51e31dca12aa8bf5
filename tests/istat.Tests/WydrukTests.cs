/*
 * Exercises the form's printing and other menu commands. It covers printing to a PDF printer, the
 * print preview, the refusal to print or send a declaration with errors, the help and about
 * windows, sending over a failing connection, and exiting with unsaved changes. PiecPozycji builds
 * the five-item declaration used for the page counts. Uruchom runs the PDF tools whose text output
 * the print test searches.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static istat.Tests.Okna;

namespace istat.Tests
{
    public class WydrukTests
    {
        /// <summary>
        /// The filled form's own item plus four added ones make five positions, which at four per
        /// page need two pages.
        /// </summary>
        static DeklF PiecPozycji()
        {
            DeklF f = Dane.Wypelniona();
            Dane.Towar("Laptop mały", "FR", "11", "84714100", "CN", "4", "2", "5000", f);
            Dane.Towar("Łożyska", "IT", "11", "84821010", "DE", "12", "100", "800", f);
            Dane.Towar("Biurko", "AT", "11", "94033011", "PL", "40", "", "1200", f);
            Dane.Towar("Śruby", "CZ", "11", "73181588", "CZ", "25", "", "300", f);
            return f;
        }

        static string Uruchom(string program, string argumenty)
        {
            ProcessStartInfo p = new ProcessStartInfo(program, argumenty);
            p.UseShellExecute = false;
            p.RedirectStandardOutput = true;
            // Output is decoded as UTF-8 so Polish letters from pdftotext compare equal to the
            // test strings.
            p.StandardOutputEncoding = System.Text.Encoding.UTF8;
            using (Process proces = Process.Start(p))
            {
                string wynik = proces.StandardOutput.ReadToEnd();
                proces.WaitForExit();
                return wynik;
            }
        }

        [Fact]
        public void PrintsFourItemsAPageToThePrinter()
        {
            // The printer is expected to drop its PDF into the PDF folder under HOME. Files
            // already there are listed first so only a new one counts.
            string katalog = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            string[] przed = Directory.Exists(katalog) ? Directory.GetFiles(katalog) : new string[0];
            DeklF f = PiecPozycji();
            Kliknij(f, "drukuj");
            Assert.Empty(Komunikaty);
            string pdf = null;
            // Polls up to 120 times at 500 ms intervals, about one minute, for a new .pdf file.
            for (int i = 0; i < 120 && pdf == null; i++)
            {
                Thread.Sleep(500);
                if (Directory.Exists(katalog))
                    pdf = Directory.GetFiles(katalog).Except(przed).FirstOrDefault(p => p.EndsWith(".pdf"));
            }
            Assert.NotNull(pdf);
            // The extra second lets the printer finish writing the file before the tools read it.
            Thread.Sleep(1000);
            Assert.Matches(@"Pages:\s+2\n", Uruchom("pdfinfo", pdf));
            string tekst = Uruchom("pdftotext", pdf + " -");
            Assert.Contains("PRZYWÓZ", tekst);
            Assert.Contains("84821010", tekst);
            Assert.Contains("73181588", tekst);
            Assert.Contains("Śruby", tekst);
            // The four added items carry 7300 in invoice value; 16300 must appear on page 1 and
            // not on page 2.
            Assert.Contains("16300", Uruchom("pdftotext", "-f 1 -l 1 " + pdf + " -"));
            Assert.DoesNotContain("16300", Uruchom("pdftotext", "-f 2 -l 2 " + pdf + " -"));
            Dane.Zamknij(f);
        }

        [Fact]
        public void PreviewShowsTheSamePages()
        {
            DeklF f = PiecPozycji();
            int strony = 0;
            Action<Form> podglad = okno =>
            {
                PrintPreviewControl kontrolka = ((PrintPreviewDialog)okno).PrintPreviewControl;
                // The private page_infos array of the preview control is null until pages are
                // produced, so events are pumped up to 100 times until it is set. Its length is
                // then the page count.
                for (int i = 0; i < 100 && Pole<Array>(kontrolka, "page_infos") == null; i++)
                    Application.DoEvents();
                strony = Pole<Array>(kontrolka, "page_infos").Length;
                okno.Close();
            };
            Kliknij(f, "podglWydruku", podglad);
            Assert.Equal(2, strony);
            Dane.Zamknij(f);
        }

        [Fact]
        public void DeclarationWithErrorsIsNotPrinted()
        {
            DeklF f = PiecPozycji();
            // A blank contact phone is enough to block printing with a message.
            Dane.Tekst(f, "ContactPhone", "");
            Kliknij(f, "drukuj", DialogResult.OK);
            Assert.Equal(new[] { "Nie można wydrukować zgłoszenia z powodu błędów" }, Komunikaty);
            Dane.Zamknij(f);
        }

        [Fact]
        public void HelpShowsTheFileOrItsMessage()
        {
            DeklF f = DeklaracjaTests.Nowa();
            string tekst = null;
            Kliknij(f, "pomocToolStripMenuItem1", (Action<Form>)(okno => { tekst = Pole<RichTextBox>(okno, "tekstPomocy").Text; okno.Close(); }));
            Assert.Contains("Zgłoszenie Intrastat", tekst);
            string pomoc = AppDomain.CurrentDomain.BaseDirectory + "/pomoc.rtf";
            // Renaming the help file away makes the help command show its missing-file message.
            // The finally block puts the file back even if the click fails.
            File.Move(pomoc, pomoc + ".bak");
            try
            {
                Kliknij(f, "pomocToolStripMenuItem1", DialogResult.OK);
            }
            finally
            {
                File.Move(pomoc + ".bak", pomoc);
            }
            Assert.Equal(new[] { "Brak pliku pomoc.rtf lub błąd w pliku pomoc.rtf" }, Komunikaty);
            string wersja = null;
            Kliknij(f, "oProgramieToolStripMenuItem", (Action<Form>)(okno => { wersja = Pole<Label>(okno, "wersjaLabel").Text; okno.Close(); }));
            Assert.Equal("Wersja 2.0.0", wersja);
            f.Dispose();
        }

        [Fact]
        public void SendChecksThenReportsTheConnectionError()
        {
            DeklF f = Dane.Wypelniona();
            // Yes confirms sending, and exactly one message comes before the connection result.
            // The connection error arrives later, so events are pumped for up to 100 rounds of 50
            // ms until it appears, and it is answered with OK.
            Kliknij(f, "wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem", DialogResult.Yes);
            Assert.Single(Komunikaty);
            Odpowiadaj(() =>
            {
                for (int i = 0; i < 100 && Komunikaty.Count == 0; i++)
                {
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
            }, DialogResult.OK);
            Assert.Equal(new[] { "Błąd połączenia z Podststemem Wymiany Komunikatów Administarcji Celnej" }, Komunikaty);
            // With the email field blank, sending stops at validation and lists the error instead.
            Dane.Tekst(f, "email", "");
            Kliknij(f, "wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem", DialogResult.Yes);
            Assert.Contains(Dane.Bledy().Cast<ListViewItem>(), i => i.SubItems[2].Text == "Adres E-mail dla przesyłania informacji zwrotnych nie może byc pusty");
            Dane.Zamknij(f);
        }

        [Fact]
        public void ExitAsksToSaveChangesAndCancelKeepsTheWindow()
        {
            DeklF f = Dane.Wypelniona();
            // Cancel on the save-changes prompt keeps the form open. No on the second close
            // discards the changes, and the form is disposed.
            Kliknij(f, "koniecToolStripMenuItem", DialogResult.Cancel);
            Assert.Equal(new[] { "Czy zapisać zmiany?" }, Komunikaty);
            Assert.False(f.IsDisposed);
            Odpowiadaj(() => f.Close(), DialogResult.No);
            Assert.Equal(new[] { "Czy zapisać zmiany?" }, Komunikaty);
            Assert.True(f.IsDisposed);
        }
    }
}
