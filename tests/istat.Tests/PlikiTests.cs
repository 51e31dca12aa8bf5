/*
 * Drives the declaration form's file commands end to end. It covers source data saved and
 * reopened, the Intrastat XML declaration written with merged and rounded items, corrections built
 * from a saved declaration, goods exported to CSV and imported back, and default data kept in the
 * settings file. Each test starts from Dane.Wypelniona, clicks menu items through Kliknij and
 * reads controls and private members through Pole. It then checks the written files and the
 * messages collected in Komunikaty. Files go to unique temporary paths from Plik, except the
 * settings file, which one test overwrites and then restores.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static istat.Tests.Okna;

namespace istat.Tests
{
    public class PlikiTests
    {
        /// <summary>
        /// Builds a fresh path in the temp directory with the given extension. The GUID in "N" form
        /// is 32 hex digits, so no two calls or parallel tests share a file.
        /// </summary>
        static string Plik(string rozszerzenie)
        {
            return Path.Combine(Path.GetTempPath(), "istat-" + Guid.NewGuid().ToString("N") + rozszerzenie);
        }

        [Fact]
        public void SourceDataSavedIsOpenedAgain()
        {
            DeklF f = Dane.Wypelniona();
            // The notes and the correction flag are set on the filled form's only item, so the
            // reopened item can be checked for both.
            Towar t = Pole<TowaryC>(f, "Towary")[0];
            t.notatki = "FV 12/2026";
            t.korekta = true;
            Dane.Tekst(f, "RepresentativeName", "Agencja Celna");
            string plik = Plik(".xml");
            Kliknij(f, "zapiszFV", plik);
            // Starting a new declaration must clear the items and contact fields first. Otherwise
            // the asserts after reopening could pass on stale values rather than on what was read
            // back.
            Kliknij(f, "nowyToolStripMenuItem");
            Assert.Empty(Pole<TowaryC>(f, "Towary"));
            Assert.Equal("", Pole<Control>(f, "ContactName").Text);
            Kliknij(f, "otworzFV", plik);
            Assert.Empty(Komunikaty);
            Assert.Equal("Jan Kowalski", Pole<Control>(f, "ContactName").Text);
            Assert.Equal("Agencja Celna", Pole<Control>(f, "RepresentativeName").Text);
            Assert.Equal("2026-04-10", Pole<Control>(f, "Data").Text);
            Assert.Equal(3, (int)Pole<NumericUpDown>(f, "PeriodMonth").Value);
            Assert.True(Pole<RadioButton>(f, "typDekl_P").Checked);
            Towar o = Pole<TowaryC>(f, "Towary").Single();
            Assert.Equal("84713000", o.Column14);
            Assert.Equal("FV 12/2026", o.notatki);
            Assert.True(o.korekta);
            // An item read back from source data counts as new, unlike items opened for
            // correction, which all report IsNew false in the correction test.
            Assert.True(o.IsNew);
            Dane.Zamknij(f);
        }

        [Fact]
        public void DeclarationIsSavedMergedAndRounded()
        {
            DeklF f = Dane.Wypelniona();
            // Same goods code as the filled form's Laptop item, so the two merge into one
            // position. LacznaLiczbaPozycji is 1, the quantities 3 and 1 give 4, and the summed
            // mass and invoice value are rounded to whole numbers, here 8 and 10001.
            Dane.Towar("Laptop 2", "DE", "11", "84713000", "CN", "2,6", "1", "1000,6", f);
            string plik = Plik(".xml");
            Kliknij(f, "zapiszZgloszenieToolStripMenuItem", plik);
            XmlDocument ist = new XmlDocument();
            ist.Load(plik);
            // The first child of the root is the declaration element, whose attributes carry the
            // kind, the month and the totals.
            XmlElement d = (XmlElement)ist.DocumentElement.FirstChild;
            Assert.Equal("http://www.mf.gov.pl/xsd/Intrastat/IST.xsd", ist.DocumentElement.NamespaceURI);
            Assert.Equal("D", d.GetAttribute("Rodzaj"));
            Assert.Equal("03", d.GetAttribute("Miesiac"));
            Assert.Equal("1", d.GetAttribute("LacznaLiczbaPozycji"));
            Assert.Equal("10001", d.GetAttribute("LacznaWartoscFaktur"));
            XmlElement towar = (XmlElement)d.GetElementsByTagName("Towar")[0];
            Assert.Equal("8", towar.GetAttribute("MasaNetto"));
            Assert.Equal("4", towar.GetAttribute("IloscUzupelniajacaJm"));
            Assert.Equal("10001", towar.GetAttribute("WartoscFaktury"));
            Assert.False(towar.HasAttribute("WarunkiDostawy"));
            Dane.Zamknij(f);
        }

        [Fact]
        public void DeclarationWithErrorsIsNotSaved()
        {
            DeklF f = Dane.Wypelniona();
            Dane.Tekst(f, "ObligedPartyName", "");
            // OK closes the message box that is raised instead of saving.
            Kliknij(f, "zapiszZgloszenieToolStripMenuItem", DialogResult.OK);
            Assert.Equal(new[] { "Nie można zapisać zgłoszenia z powodu błędów" }, Komunikaty);
            // The third column of each error row holds the message text.
            Assert.Contains(Dane.Bledy().Cast<ListViewItem>(), i => i.SubItems[2].Text == "Nazwa nie może być pusta");
            Dane.Zamknij(f);
        }

        [Fact]
        public void CorrectionHoldsTheMarkedAndAddedItems()
        {
            DeklF f = Dane.Wypelniona();
            // A second item with a different code keeps two positions in the declaration, so there
            // are two positions to correct.
            Dane.Towar("Biurko", "FR", "11", "94033011", "PL", "30", "", "500", f);
            string ist = Plik(".xml");
            Kliknij(f, "zapiszZgloszenieToolStripMenuItem", ist);
            string zrodlowe = Plik(".xml");
            // Source data is saved to zrodlowe now so its text can be compared later. Saving
            // source data during the correction must go to the new path and leave this file alone.
            Kliknij(f, "zapiszJako", zrodlowe);
            string przed = File.ReadAllText(zrodlowe);
            // Opening a saved declaration for correction sets the korekta flag and picks the
            // correction kind. It loads the positions as existing ones, hence IsNew is false on
            // all of them.
            Kliknij(f, "otwórzDoKorektyToolStripMenuItem", ist);
            Assert.Empty(Komunikaty);
            Assert.True((bool)Pole<object>(f, "korekta"));
            Assert.True(Pole<RadioButton>(f, "KindCorrection").Checked);
            TowaryC towary = Pole<TowaryC>(f, "Towary");
            Assert.Equal(2, towary.Count);
            Assert.All(towary, t => Assert.False(t.IsNew));
            Odpowiadaj(() =>
            {
                // Binding position 1 is the second item; ticking its correction box must show the
                // correction group.
                Pole<TabControl>(f, "Tab").SelectedIndex = 1;
                Pole<BindingSource>(f, "bindingSource").Position = 1;
                Pole<CheckBox>(f, "korektaCb").Checked = true;
            });
            Assert.True(Pole<GroupBox>(f, "gbKorekta").Visible);
            ToolStripItem usun = Pole<BindingNavigator>(f, "bindingNavigator").Items.Cast<ToolStripItem>().First(i => i.ToolTipText == "Delete");
            Assert.True(usun.Enabled);
            // During a correction, deleting a loaded position is refused with a message pointing
            // to the cancel-position option, and the count stays at 2.
            Odpowiadaj(() => usun.PerformClick(), DialogResult.OK);
            Assert.Equal(new[] { "Pozycja towarowa nie może być usunięta z listy, jeśli chcesz anulować pozycję zaznacz opcję \"Anulowanie pozycji\"" }, Komunikaty);
            Assert.Equal(2, towary.Count);
            // Only marked or added positions go into the correction. Position 1 is untouched, so
            // the saved file lists PozId 2, marked and changed to 700, and PozId 3 for the added
            // item with 200.
            towary[1].Column19 = "700";
            Dane.Towar("Krzesło", "FR", "11", "94033011", "PL", "10", "", "200", f);
            Dane.Tekst(f, "DeclarationVersion", "2");
            string korekta = Plik(".xml");
            Kliknij(f, "zapiszZgloszenieToolStripMenuItem", korekta);
            XmlDocument doc = new XmlDocument();
            doc.Load(korekta);
            XmlElement d = (XmlElement)doc.DocumentElement.FirstChild;
            // P is the kind written for a correction, against D for the original in the merge
            // test.
            Assert.Equal("P", d.GetAttribute("Rodzaj"));
            XmlElement[] pozycje = d.GetElementsByTagName("Towar").Cast<XmlElement>().ToArray();
            Assert.Equal(new[] { "2", "3" }, pozycje.Select(p => p.GetAttribute("PozId")));
            Assert.Equal(new[] { "700", "200" }, pozycje.Select(p => p.GetAttribute("WartoscFaktury")));
            string dane = Plik(".xml");
            Kliknij(f, "zapiszFV", dane);
            // Saving source data during a correction writes the new path and leaves the earlier
            // source file exactly as it was.
            Assert.Equal(przed, File.ReadAllText(zrodlowe));
            Assert.True(File.Exists(dane));
            Pole<BindingSource>(f, "bindingSource").Position = 1;
            Kliknij(f, "otworzFV", dane);
            Assert.Empty(Komunikaty);
            // The reloaded source data brings back all three items and keeps the correction mark
            // on the second.
            Assert.Equal(3, towary.Count);
            Pole<BindingSource>(f, "bindingSource").Position = 1;
            Assert.True(Pole<CheckBox>(f, "korektaCb").Checked);
            // No answers the save-changes prompt. The new declaration empties the same TowaryC
            // instance, so the local reference sees zero items.
            Kliknij(f, "nowyToolStripMenuItem", DialogResult.No);
            Assert.Empty(towary);
            // HasChanges is cleared so the next open raises no save prompt and the only message is
            // the refusal.
            Ustaw(f, "HasChanges", false);
            // A file saved as a correction cannot itself be corrected; the refusal says to correct
            // the original or a replacement declaration.
            Kliknij(f, "otwórzDoKorektyToolStripMenuItem", korekta, DialogResult.OK);
            Assert.Equal(new[] { "Nie można korygować korekty zgłoszenia. Korektę należy zawsze robić do zgłoszenia pierwotnego lub zamiany zgłoszenia." }, Komunikaty);
            Dane.Zamknij(f);
        }

        [Fact]
        public void CorrectionRefusesADeclarationWithoutItemsAndOtherFiles()
        {
            DeklF f = Dane.Wypelniona();
            // Ticking zerowa saves a declaration without items, which the correction command then
            // refuses.
            Pole<CheckBox>(f, "zerowa").Checked = true;
            string zerowa = Plik(".xml");
            Kliknij(f, "zapiszZgloszenieToolStripMenuItem", zerowa);
            string zrodlowe = Plik(".xml");
            Kliknij(f, "zapiszJako", zrodlowe);
            Kliknij(f, "otwórzDoKorektyToolStripMenuItem", zerowa, DialogResult.OK);
            Assert.StartsWith("Nie można korygować zgłoaszenia 'zerowego'", Komunikaty.Single());
            // A source-data file is not a declaration file at all. After both refusals the form is
            // still not in correction mode.
            Kliknij(f, "otwórzDoKorektyToolStripMenuItem", zrodlowe, DialogResult.OK);
            Assert.Equal(new[] { "Plik nie jest plikiem zgłoszenia Intrastat." }, Komunikaty);
            Assert.False((bool)Pole<object>(f, "korekta"));
            Dane.Zamknij(f);
        }

        [Fact]
        public void GoodsExportedAreImportedAgain()
        {
            DeklF f = Dane.Wypelniona();
            // The second item carries a VAT number in Column22 and a mass with a decimal comma,
            // both of which must survive the CSV round trip.
            Dane.Towar("Biurko dębowe", "FR", "11", "94033011", "PL", "30,5", "", "500", f).Column22 = "FR12345678901";
            string csv = Plik(".csv");
            Kliknij(f, "eksportujDaneTowarówToolStripMenuItem", csv);
            // Two items give two lines, so the export writes no header row.
            Assert.Equal(2, File.ReadAllLines(csv).Length);
            // Yes answers the prompt before importing, the path is the file to read, and the
            // action confirms the import wizard with OK. Two items come back, not four, so the
            // import replaced the existing list.
            Kliknij(f, "importujDaneTowarówToolStripMenuItem", DialogResult.Yes, csv, (Action<Form>)(k => k.DialogResult = DialogResult.OK));
            TowaryC towary = Pole<TowaryC>(f, "Towary");
            Assert.Equal(2, towary.Count);
            Assert.Equal("Laptop", towary[0].Column10);
            Assert.Equal("3", towary[0].Column18);
            Assert.Equal("FR12345678901", towary[1].Column22);
            Assert.Equal("30,5", towary[1].Column17);
            Dane.Zamknij(f);
        }

        [Fact]
        public void ImportReadsTheChosenEncodingSkipsTheHeaderAndListsBadLines()
        {
            DeklF f = Dane.Wypelniona();
            string csv = Plik(".csv");
            // The file is written in code page 1250 with a header line, a valid line using a
            // decimal point, and a line with the unknown country XX.
            File.WriteAllLines(csv, new[] {
                "Opis;Kraj;Warunki;Transakcja;Kod;Transport;Pochodzenie;Masa;Ilosc;Faktura;Statystyczna;VAT",
                "Żółte krzesło;DE;;11;94033011;;PL;12.5;;300;;",
                "Stół;XX;;11;94033011;;PL;10;;100;;" }, System.Text.Encoding.GetEncoding(1250));
            Action<Form> kreator = k =>
            {
                Pole<ComboBox>(k, "kodowanieCb").SelectedIndex = 1;
                Pole<CheckBox>(k, "naglowekCb").Checked = true;
                Assert.StartsWith("Opis;Kraj", Pole<TextBox>(k, "podglad").Text);
                k.DialogResult = DialogResult.OK;
            };
            Kliknij(f, "importujDaneTowarówToolStripMenuItem", DialogResult.Yes, csv, kreator);
            TowaryC towary = Pole<TowaryC>(f, "Towary");
            Assert.Equal(new[] { "Żółte krzesło", "Stół" }, towary.Select(t => t.Column10));
            // The dot in 12.5 becomes the comma the form uses.
            Assert.Equal("12,5", towary[0].Column17);
            Assert.Equal("", towary[1].Column11);
            ListViewItem blad = Dane.Bledy().Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "3", "P11", "wartość spoza słownika" }, new[] { blad.SubItems[0].Text, blad.SubItems[1].Text, blad.SubItems[2].Text });
            Dane.Zamknij(f);
        }

        [Fact]
        public void DefaultDataIsSavedAndFilledByNew()
        {
            DeklF f = Dane.Wypelniona();
            // Settings are kept in ustawienia.xml beside the test binaries. Its text is copied so
            // the finally block can restore it for other tests.
            string ustawienia = AppDomain.CurrentDomain.BaseDirectory + "/ustawienia.xml";
            string kopia = File.ReadAllText(ustawienia);
            try
            {
                // Yes confirms saving the current party data as defaults.
                Kliknij(f, "zapiszUstawieniaMenuItem", DialogResult.Yes);
                // After a new declaration, the defaults fill the party fields, while the
                // declaration number starts empty.
                Kliknij(f, "nowyToolStripMenuItem", DialogResult.No);
                Assert.Equal(new[] { "Czy zapisać zmiany?" }, Komunikaty);
                Assert.Equal("5260250274", Pole<Control>(f, "ObligedPartyTaxId").Text);
                Assert.Equal("firma@example.pl", Pole<Control>(f, "email").Text);
                Assert.Equal("", Pole<Control>(f, "DeclarationNumber").Text);
                Dane.Zamknij(f);
                DeklF g = null;
                // A second form built from scratch reads the same settings file at start-up, so
                // the contact and town come back without any message.
                Odpowiadaj(() => g = DeklaracjaTests.Nowa());
                Assert.Empty(Komunikaty);
                Assert.Equal("Jan Kowalski", Pole<Control>(g, "ContactName").Text);
                Assert.Equal("Warszawa", Pole<Control>(g, "Miejscowosc").Text);
                g.Dispose();
            }
            finally
            {
                File.WriteAllText(ustawienia, kopia);
            }
        }
    }
}
