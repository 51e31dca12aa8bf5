/*
 * Runs a form for an INTRASTAT declaration and prints it. The constructor creates the working
 * folders, reads the tariff lines and the settings, loads code maps from files and fills the combo
 * boxes from them, then calls the new-declaration handler. Editing works on Towary through
 * bindingSource: wczytaj copies the current row into the controls, showing map descriptions in
 * place of raw codes, and sets which fields are editable from the menu state, the declaration type
 * and the period. Printing walks Goods, which the constructor points at DeklTow.
 * printDoc_PrintPage is called once per page, draws a header and four item slots, and keeps its
 * place in printPosition between calls until every item has been drawn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace istat
{
    public partial class DeklF : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares one value. wczytaj_ustawienia sets it false
        /// only when the settings root carries Jezyk equal to exactly "ENG"; otherwise it is true.
        /// </summary>
        public static bool IsPolish = true;
        const string SignedPropertiesId = "SignedProperties";
        /// <summary>
        /// korekta changes how printDoc_PrintPage picks items (only cancelled, corrected or new
        /// ones) and stops it printing the totals. pierwsza_str is recomputed at the start of every
        /// printed page and decides which header values are drawn, because those appear on the
        /// first page only.
        /// </summary>
        bool HasChanges, korekta, dekl, podpis, pierwsza_str;
        bool lastSuccesfulValidation = true;
        /// <summary>
        /// Zero-based index into Goods that survives between PrintPage calls. Each page moves it
        /// past the items it drew, and it is set back to 0 after the last page, so the next print
        /// job starts at the first item and prints the header values again.
        /// </summary>
        int printPosition;
        string nazwa_pliku = "";
        /// <summary>
        /// Application base directory with no trailing separator. Data paths are built as inidir +
        /// "/name".
        /// </summary>
        string inidir;
        /// <summary>
        /// Version text printed in the footer of every page, next to the program tag.
        /// </summary>
        string wersja;
        /// <summary>
        /// Collection bound to bindingSource. wczytaj reads the row at bindingSource.Position from
        /// it.
        /// </summary>
        TowaryC Towary = new TowaryC();
        TowaryC DeklTow = new TowaryC();
        /// <summary>
        /// The constructor assigns DeklTow here, so Goods and DeklTow are the same collection, and
        /// printing walks it rather than Towary.
        /// </summary>
        TowaryC Goods;
        TaryfaF TF;
        /// <summary>
        /// Every line of taryfa.txt, read once in the constructor.
        /// </summary>
        List<string> TariffLines = new List<string>();
        /// <summary>
        /// Code-to-description maps. opisKodu looks codes up in them to show descriptions in the
        /// form, and the constructor fills several combo boxes from them.
        /// </summary>
        Dictionary<string, string> countryDictionary = new Dictionary<string, string>();
        Dictionary<string, string> incotermDictionary = new Dictionary<string, string>();
        Dictionary<string, string> transactionTypeDictionary = new Dictionary<string, string>();
        Dictionary<string, string> field15Dictionary = new Dictionary<string, string>();
        Dictionary<string, string> originCountryDictionary = new Dictionary<string, string>();
        Dictionary<string, string> OfficeCodes = new Dictionary<string, string>();
        /// <summary>
        /// wczytaj uses StatisticalValueCodes and StatisticalValueTransactionTypes only through
        /// ContainsKey, as sets of commodity codes and transaction types that make the statistical
        /// value field editable.
        /// </summary>
        Dictionary<string, string> StatisticalValueCodes = new Dictionary<string, string>();
        Dictionary<string, string> NoStatisticalValueCodes = new Dictionary<string, string>();
        Dictionary<string, string> NoValueCodes = new Dictionary<string, string>();
        Dictionary<string, string> NoInvoiceValueCodes = new Dictionary<string, string>();
        Dictionary<string, string> StatisticalValueTransactionTypes = new Dictionary<string, string>();

        /// <summary>
        /// The order of start-up steps matters. Paths depend on inidir, each map must be loaded
        /// before FillComboFromDictionary reads it, and HasChanges is cleared just before the
        /// new-declaration handler is invoked directly with empty event arguments.
        /// </summary>
        public DeklF()
        {
            InitializeComponent();
            // Trimming the trailing separator keeps paths such as inidir + "/taryfa.txt" from
            // getting a doubled separator.
            inidir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            // ToString(3) keeps only major, minor and build, so a four-part version a.b.c.d prints
            // as a.b.c.
            wersja = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            // CreateDirectory does nothing when the folder already exists, so these calls do not
            // fail on later starts.
            Directory.CreateDirectory(inidir + "/Deklaracje");
            Directory.CreateDirectory(inidir + "/Roboczy");
            TF = new TaryfaF();
            Goods = DeklTow;
            bindingSource.DataSource = Towary;
            // ReadAllLines throws when taryfa.txt is absent. Nothing in the constructor catches
            // that, so the form cannot be constructed without the file.
            TariffLines.AddRange(File.ReadAllLines(inidir + "/taryfa.txt"));
            // Settings are read before the maps are loaded. A missing or malformed settings file
            // is swallowed inside wczytaj_ustawienia, so start-up continues with the existing
            // values.
            wczytaj_ustawienia();
            // Each call passes a code-file identifier and a target map to sl_plik2sl. These maps
            // must be filled before the FillComboFromDictionary calls below read them.
            sl_plik2sl("011", countryDictionary);
            sl_plik2sl("012", incotermDictionary);
            sl_plik2sl("015", field15Dictionary);
            sl_plik2sl("016", originCountryDictionary);
            sl_plik2sl("063", OfficeCodes);
            sl_plik2sl("187", StatisticalValueCodes);
            sl_plik2sl("188", NoStatisticalValueCodes);
            sl_plik2sl("189", NoValueCodes);
            sl_plik2sl("190", NoInvoiceValueCodes);
            sl_plik2sl("191", StatisticalValueTransactionTypes);
            // Fills the selection lists from the loaded maps. No list is filled for the
            // transaction type here.
            FillComboFromDictionary(countryDictionary, DestinationCountry);
            FillComboFromDictionary(incotermDictionary, DeliveryTerms);
            FillComboFromDictionary(field15Dictionary, TransportMode);
            FillComboFromDictionary(originCountryDictionary, OriginCountry);
            FillComboFromDictionary(OfficeCodes, OfficeCode);
            // Cleared immediately before the handler below runs.
            HasChanges = false;
            nowyToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Turns a stored code into display text and falls back to the code itself, so an unknown
        /// code still shows. For example, with a map holding "A1" → "desc", the code "A1" gives
        /// "desc" and "B2" gives "B2". A null code makes TryGetValue throw ArgumentNullException.
        /// </summary>
        private static string opisKodu(Dictionary<string, string> sl, string kod)
        {
            string opis;
            if (sl.TryGetValue(kod, out opis))
                return opis;
            return kod;
        }

        private void wczytaj()
        {
            // Position is -1 when no row is current, so both checks are needed before Towary is
            // indexed.
            if (bindingSource.Count != 0 && bindingSource.Position >= 0)
            {
                // Indexes Towary by the binding position, which only matches while Towary is the
                // collection bound to bindingSource.
                Towar t = Towary[bindingSource.Position];
                string jm = "";
                string opis = "";
                // CheckCnCode fills jm through ref. jm stays empty unless the call sets it, and
                // its value decides both unitLabel and whether the supplementary quantity can be
                // edited.
                CheckCnCode(t.Column14, ref jm, ref opis);
                GoodsDescription.Text = t.Column10;
                // Each code field shows the description when the matching map holds the code,
                // otherwise the raw code.
                DestinationCountry.Text = opisKodu(countryDictionary, t.Column11);
                DeliveryTerms.Text = opisKodu(incotermDictionary, t.Column12);
                TransactionType.Text = opisKodu(transactionTypeDictionary, t.Column13);
                CommodityCode.Text = t.Column14;
                TransportMode.Text = opisKodu(field15Dictionary, t.Column15);
                OriginCountry.Text = opisKodu(originCountryDictionary, t.Column16);
                NetMass.Text = t.Column17;
                SupplementaryQuantity.Text = t.Column18;
                InvoiceValue.Text = t.Column19;
                StatisticalValue.Text = t.Column20;
                PartnerVatNumber.Text = t.Column22;
                unitLabel.Text = jm;
                korektaCb.Checked = t.korekta;
                anulowanieCb.Checked = t.anulowanie;
                rbNotatki.Text = t.notatki;
                // The supplementary quantity is editable when the commodity code produced a unit
                // or when no code has been entered yet. A code that yields no unit locks the
                // field.
                SupplementaryQuantity.Enabled = jm != "" | t.Column14 == "";
                // The statistical value is editable when the menu option is checked, or the
                // commodity code is a key of StatisticalValueCodes, or the transaction type is a
                // key of StatisticalValueTransactionTypes. Any one of the three is enough.
                StatisticalValue.Enabled = exceededMenuItem.Checked | StatisticalValueCodes.ContainsKey(t.Column14) | StatisticalValueTransactionTypes.ContainsKey(t.Column13);
            }
            else
            {
                // Chained assignments blank the text fields when there is no current row, so
                // values from an earlier row do not remain.
                GoodsDescription.Text = DestinationCountry.Text = DeliveryTerms.Text = TransactionType.Text = "";
                CommodityCode.Text = TransportMode.Text = OriginCountry.Text = NetMass.Text = "";
                SupplementaryQuantity.Text = InvoiceValue.Text = StatisticalValue.Text = PartnerVatNumber.Text = "";
                unitLabel.Text = rbNotatki.Text = "";
            }
            // These lines run in both branches, so the enabled states follow the menu and the
            // period even when the list is empty.
            DeliveryTerms.Enabled = exceededMenuItem.Checked;
            TransportMode.Enabled = exceededMenuItem.Checked;
            // Origin country is editable for a P declaration, and for any declaration with a
            // period of July 2021 or later. For example, a non-P declaration for 2021/6 leaves the
            // field disabled, and one for 2021/7 enables it. Printing uses the same test to decide
            // whether field 16 is filled in or crossed out.
            OriginCountry.Enabled = typDekl_P.Checked | PeriodYear.Value > 2021 | (PeriodYear.Value == 2021 & PeriodMonth.Value > 6);
            // The partner VAT number is editable only when the P type is not selected. Printing
            // shows field 22 only for the W type.
            PartnerVatNumber.Enabled = !typDekl_P.Checked;
        }

        /// <summary>
        /// Rebuilds the own-number text only when wlasnyA is checked. It joins the prefix, the
        /// two-digit month, the type letter, the declaration number and the version. For example,
        /// prefix "AB", month 3, type P, number "12" and version "1" give "AB03P121". When wlasnyA
        /// is unchecked, the text is left as it is.
        /// </summary>
        private void aktualizujNrWlasny()
        {
            if (wlasnyA.Checked)
            {
                // Prefixing "0" and keeping the last two characters pads the month: 3 becomes "03"
                // and stays "03", while 11 becomes "011" and is cut to "11".
                string miesiac = "0" + PeriodMonth.Value.ToString();
                // The letter is empty when neither type button is checked.
                string typ = typDekl_P.Checked ? "P" : typDekl_W.Checked ? "W" : "";
                ownNumberText.Text = nrWlasny1.Text + miesiac.Substring(miesiac.Length - 2, 2) + typ + DeclarationNumber.Text + DeclarationVersion.Text;
            }
        }

        /// <summary>
        /// Reads ustawienia.xml from the application folder. The language flag and e-mail come from
        /// the root element; the place name and the party data come from the root's first child.
        /// </summary>
        private void wczytaj_ustawienia()
        {
            XmlDocument ustawienia = new XmlDocument();
            // A null resolver stops the XmlDocument from fetching external entities or DTDs
            // referenced by the file.
            ustawienia.XmlResolver = null;
            // Any failure is swallowed, whether a missing file, bad XML or a missing child or
            // attribute. Fields assigned before the failure keep their new values, and the rest
            // keep their previous ones.
            try
            {
                ustawienia.Load(inidir + "/ustawienia.xml");
                XmlElement u = ustawienia.DocumentElement;
                // GetAttribute returns an empty string when the attribute is absent, so only an
                // exact "ENG" turns Polish off.
                IsPolish = u.GetAttribute("Jezyk") != "ENG";
                email.Text = u.GetAttribute("Email");
                // ChildNodes[0] is the first child node of any kind. If that node has no
                // Miejscowosc attribute, or no attributes at all, the next line throws, and
                // wczytaj_podmioty is skipped.
                XmlNode d = u.ChildNodes[0];
                Miejscowosc.Text = d.Attributes["Miejscowosc"].Value;
                wczytaj_podmioty(d);
            }
            catch (Exception)
            {
            }
        }

        private bool isEmail(string adres)
        {
            return Regex.IsMatch(adres, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>
        /// True only for one or more ASCII digits. An empty string is rejected, and so are signs,
        /// spaces and separators.
        /// </summary>
        private bool jest_numerem(string s)
        {
            return Regex.IsMatch(s, "^[0-9]+$");
        }

        /// <summary>
        /// Weighted mod-11 check-digit test. The number must be exactly one character longer than
        /// the weight table and contain only digits, and its last digit must equal (sum of digit ×
        /// weight) % 11 % 10. With nine weights, a remainder of 10 is rejected outright. With other
        /// table lengths, a remainder of 10 folds to 0, so a final 0 passes.
        /// </summary>
        private static bool sumaKontrolna(string numer, int[] wagi)
        {
            // The length is checked first so that the indexing below stays in range, and the digit
            // regex keeps numer[i] - '0' between 0 and 9.
            if (numer.Length != wagi.Length + 1 || !Regex.IsMatch(numer, "^[0-9]+$"))
                return false;
            int suma = 0;
            // Only the first wagi.Length digits are weighted; the last digit is compared, not
            // summed.
            for (int i = 0; i < wagi.Length; i++)
                suma += (numer[i] - '0') * wagi[i];
            // Example with the nine-weight table: digits 1,2,3,4,5,6,3,2,1 give
            // 6+10+21+8+15+24+15+12+7 = 118, and 118 % 11 = 8, so the tenth digit must be 8.
            return suma % 11 % 10 == numer[wagi.Length] - '0' && (wagi.Length != 9 || suma % 11 != 10);
        }

        /// <summary>
        /// Expects ten digits checked against nine weights, and a remainder of 10 fails whatever
        /// the last digit is. Any letter prefix must be removed before the call, because letters
        /// fail the digit check; printing adds "PL" itself.
        /// </summary>
        private bool CheckNip(string nip)
        {
            return sumaKontrolna(nip, new int[] { 6, 5, 7, 2, 3, 4, 5, 6, 7 });
        }

        /// <summary>
        /// A nine-character input uses the eight-weight table. Any other length goes to the
        /// thirteen-weight table, which only a fourteen-digit number can satisfy, so lengths other
        /// than 9 and 14 fail. Because one weight is 0, the fifth digit of a long number does not
        /// affect the sum.
        /// </summary>
        private bool CheckRegon(string regon)
        {
            if (regon.Length == 9)
                return sumaKontrolna(regon, new int[] { 8, 9, 2, 3, 4, 5, 6, 7 });
            return sumaKontrolna(regon, new int[] { 2, 4, 8, 5, 0, 9, 7, 3, 6, 1, 2, 4, 8 });
        }

        /// <summary>
        /// PrintPage handler that draws one whole page per call: the period and kind boxes, the
        /// office code, the two parties, the totals, four goods slots and the completing-person
        /// block. Between calls the only state carried over is printPosition. The handler asks for
        /// another page while items remain and resets printPosition to 0 after the last page.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // printPosition is 0 only when a job starts, so the office code, representative,
            // totals and contact details are drawn on the first page. Later pages get the same
            // frames left empty.
            pierwsza_str = printPosition == 0;
            // Every coordinate below is an offset from this origin, so changing x or y moves the
            // whole form on the page.
            int y = 50;
            int x = 40;
            Graphics g = e.Graphics;

            // drukujemy naglowek
            Font fnt1 = new Font("Arial", 6, FontStyle.Italic);
            // Fonts and pens are created on each page and disposed near the end of the method.
            Font fnt1b = new Font("Arial", 6, FontStyle.Bold);
            Font fnt2 = new Font("Arial", 8);
            Font fnt2b = new Font("Arial", 8, FontStyle.Bold);
            Font fnt3 = new Font("Arial", 6);
            Font fnt4 = new Font("Arial", 14);
            Font fnt5 = new Font("Arial", 12);
            Font fnt6 = new Font("Arial", 10);
            Font fnt7 = new Font("Arial", 14, FontStyle.Bold);
            Pen blackPen = new Pen(Brushes.Black);
                // blackPen draws the two-unit outer frames and grayPen the one-unit inner boxes.
                blackPen.Width = 2;
            Pen grayPen = new Pen(Brushes.Black);
                grayPen.Width = 1;

            g.DrawString("RZECZPOSPOLITA POLSKA", fnt3, Brushes.Black, (float)x,(float)y);
            g.DrawString("DEKLARACJA INTRASTAT", fnt2b, Brushes.Black, (float)x, (float)(y + 15));
            // The banner word follows the type buttons; when neither is checked, no banner is
            // drawn.
            if (typDekl_P.Checked) g.DrawString("PRZYWÓZ", fnt7, Brushes.Black, (float)(x + 20), (float)(y + 30));
            if (typDekl_W.Checked) g.DrawString("WYWÓZ", fnt7, Brushes.Black, (float)(x + 20), (float)(y + 30));


        // Okres sprawozdawczy
            g.DrawRectangle(blackPen, x + 180, y, 180, 115);
            g.DrawString("1. Okres sprawozdawczy", fnt1, Brushes.Black, (float)(x + 185), (float)(y + 1));
            g.DrawString("Miesiąc", fnt3, Brushes.Black, (float)(x + 190), (float)(y + 20));
            g.DrawRectangle(grayPen, x + 190, y + 35, 42, 25);
            string ms = PeriodMonth.Value.ToString();
            // Pads the month to two digits, so 7 prints as "07".
            if (ms.Length == 1) ms = "0" + ms;
            g.DrawString(ms, fnt5, Brushes.Black, (float)(x + 190), (float)(y + 20 + 17));


            g.DrawString("Nr zgłoszenia w okresie spr.", fnt3, Brushes.Black, (float)(x + 245), (float)(y + 20));
            g.DrawRectangle(grayPen, x + 245, y + 35, 100, 25);
            g.DrawString(DeclarationNumber.Text, fnt5, Brushes.Black, (float)(x + 245), (float)(y + 20 + 17));

            g.DrawString("Rok", fnt3, Brushes.Black, (float)(x + 190), (float)(y + 66));
            g.DrawRectangle(grayPen, x + 190, y + 80, 42, 25);
            // Substring(2) keeps the last two digits of a four-digit year, so "2022" prints as
            // "22". Text shorter than two characters would make it throw.
            g.DrawString(PeriodYear.Text.Substring(2), fnt5, Brushes.Black, (float)(x + 190), (float)(y + 66 + 17));
            g.DrawString("Nr wersji zgłoszenia", fnt3, Brushes.Black, (float)(x + 245), (float)(y + 66));
            g.DrawRectangle(grayPen, x + 245, y + 80, 100, 25);
            g.DrawString(DeclarationVersion.Text, fnt5, Brushes.Black, (float)(x + 245), (float)(y + 66 + 17));

        // Rodzaj
            g.DrawRectangle(blackPen, x + 370, y, 175, 115);
            g.DrawString("2. Rodzaj deklaracji", fnt1, Brushes.Black, (float)(x + 375), (float)(y + 1));
            // Three 25-unit tick boxes stacked at the right edge of section 2, one for each
            // declaration kind.
            g.DrawRectangle(blackPen, x + 520, y + 30, 25,25);
            g.DrawString("Zgłoszenie INTRASTAT", fnt1, Brushes.Black, (float)(x + 375), (float)(y + 40));
            g.DrawRectangle(blackPen, x + 520, y + 55,25,25);
            g.DrawString("Zamiana zgłoszenia INTRASTAT", fnt1, Brushes.Black, (float)(x + 375), (float)(y + 65));
            g.DrawRectangle(blackPen, x + 520, y + 80, 25, 25);
            g.DrawString("Korekta zgłoszenia INTRASTAT", fnt1, Brushes.Black, (float)(x + 375), (float)(y + 90));
            // The kind ticks are drawn on the first page every time, and on later pages only in a
            // corrections print.
            if ((pierwsza_str) || (korekta))
            {
                if (KindOriginal.Checked)
                {
                    // Each tick is an X made of two 11-unit diagonals set 7 units inside its box.
                    // The second and third ticks are the same shape, 25 and 50 units lower.
                    g.DrawLine(blackPen, x + 520 + 7, y + 30+7, x + 520 + 7 + 11, y + 30 + 7+ 11);
                    g.DrawLine(blackPen, x + 520 + 7, y + 30 + 7 + 11, x + 520 + 7 + 11, y + 30+7);
                }
                if (KindReplacement.Checked)
                {
                    g.DrawLine(blackPen, x + 520 + 7, y + 30 + 25 + 7, x + 520 + 7 + 11, y + 30 + 7 + 25 + 11);
                    g.DrawLine(blackPen, x + 520 + 7, y + 30 + 7 + 25 + 11, x + 520 + 7 + 11, y + 30 + 7 + 25);
                }
                if (KindCorrection.Checked)
                {
                    g.DrawLine(blackPen, x + 520 + 7, y + 30 + 50 + 7, x + 520 + 7 + 11, y + 30 + 7 + 50 + 11);
                    g.DrawLine(blackPen, x + 520 + 7, y + 30 + 7 + 50 + 11, x + 520 + 7 + 11, y + 30 + 7 + 50);
                }
            }

        // Miejsce na adnotacje urzędowe
            g.DrawString("Miejsce na adnotacje urzędowe", fnt1, Brushes.Black, (float)(x + 560), (float)(y + 1));
            g.DrawRectangle(blackPen, x + 555, y + 50, 165, 65);
        // Kod izby celnej, do kt. adresowana
            g.DrawString("3. Kod izby celnej, do której adresowana", fnt1, Brushes.Black, (float)(x + 560), (float)(y + 51));
 g.DrawString("jest deklaracja INTRASTAT", fnt1, Brushes.Black, (float)(x + 560), (float)(y + 51+15));
            g.DrawRectangle(grayPen, x+555,y+80,165,25);
            // Six trailing spaces keep Substring(0, 6) in range for an empty or short office code;
            // longer codes are cut to six characters.
            string ics=OfficeCode.Text+"      ";
            // The office code itself appears only on the first page.
            if (pierwsza_str) g.DrawString(ics.Substring(0,6), fnt5, Brushes.Black, (float)(x + 560), (float)(y + 51 + 15 + 17));

        // Odbiorca/nadwaca

            g.DrawRectangle(blackPen, x, y + 120, 360, 120);
            // The section label follows the declaration type.
            if (typDekl_P.Checked) g.DrawString("4. Odbiorca", fnt1, Brushes.Black, (float)(x + 5), (float)(y + 121));
            if (typDekl_W.Checked) g.DrawString("4. Nadawca", fnt1, Brushes.Black, (float)(x + 5), (float)(y + 121));

            // Trailing spaces let the fixed-length cuts below read past the end of a short name
            // without throwing.
            string dane = ObligedPartyName.Text + "                                                                                                                                                                                                                                                               ";

            // Names over 66 characters print as four 45-character lines in 6-point type, so up to
            // 180 characters appear. Shorter names print as a 33-character line and a 66-character
            // line in 10-point type. For example, a 50-character name puts characters 0–32 on the
            // first line and 33–49 followed by spaces on the second. Lines are cut at fixed
            // positions, even mid-word.
            if (ObligedPartyName.Text.Length > 66)
            {
                g.DrawString(dane.Substring(0, 45), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 121+10));
                g.DrawString(dane.Substring(45, 45), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 121 + 10+8));
                g.DrawString(dane.Substring(90, 45), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 121 + 10+16));
                g.DrawString(dane.Substring(135, 45), fnt3, Brushes.Black, (float)(x + 5),(float)(y + 121 + 10+24));
                g.DrawString(ObligedPartyStreet.Text, fnt3, Brushes.Black, (float)(x + 5), (float)(y + 121 + 10+32));
                g.DrawString(ObligedPartyPostalCode.Text, fnt3, Brushes.Black, (float)(x + 5), (float)(y + 121 + 10+40));
                g.DrawString(ObligedPartyCity.Text, fnt3, Brushes.Black, (float)(x + 5+52), (float)(y + 121 + 10 + 40));
            }
            else
            {
                g.DrawString(dane.Substring(0, 33), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 121 + 10));
                g.DrawString(dane.Substring(33, 66), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 121 + 10 + 12));
                g.DrawString(ObligedPartyStreet.Text, fnt6, Brushes.Black, (float)(x + 5), (float)(y + 121 + 10 + 24));
                g.DrawString(ObligedPartyPostalCode.Text, fnt2, Brushes.Black, (float)(x + 5), (float)(y + 121 + 10 + 39));
                g.DrawString(ObligedPartyCity.Text, fnt2, Brushes.Black, (float)(x + 5 + 60), (float)(y + 121 + 10 + 39));
            }

            g.DrawString("NIP", fnt3, Brushes.Black, (float)(x + 5), (float)(y + 171 + 15 + 7));
            g.DrawRectangle(grayPen, x + 40, y + 170 + 15, 280, 25);
            // The stored tax number is printed after a "PL" prefix. This matches CheckNip, which
            // accepts digits only.
            g.DrawString("PL"+ObligedPartyTaxId.Text, fnt5, Brushes.Black, (float)(x + 5 + 40), (float)(y + 171 + 15 + 2));

            g.DrawString("REGON", fnt3, Brushes.Black, (float)(x + 5), (float)(y + 171 + 45 + 7));
            g.DrawRectangle(grayPen, x + 40, y + 170 + 45, 320, 25);
            g.DrawString(ObligedPartyRegon.Text, fnt5, Brushes.Black, (float)(x + 5 + 40), (float)(y + 171 + 45 + 2));

        // Przedstawiciel
            g.DrawRectangle(blackPen, x + 360, y + 120, 360, 120);
            g.DrawString("5. Przedstawiciel", fnt1, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121));
            string dane2;
            // The representative's name and address follow the same wrapping rule as the obliged
            // party, but only on the first page.
            if (pierwsza_str)
            {
                dane2 = RepresentativeName.Text + "                                                                                                                                                                                                                                                               ";

                if (RepresentativeName.Text.Length > 66)
                {
                    g.DrawString(dane2.Substring(0, 45), fnt3, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121 + 10));
                    g.DrawString(dane2.Substring(45, 45), fnt3, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121 + 10 + 8));
                    g.DrawString(dane2.Substring(90, 45), fnt3, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121 + 10 + 16));
                    g.DrawString(dane2.Substring(135, 45), fnt3, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121 + 10 + 24));
                    g.DrawString(RepresentativeStreet.Text, fnt3, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121 + 10 + 32));
                    g.DrawString(RepresentativePostalCode.Text, fnt3, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121 + 10 + 40));
                    g.DrawString(RepresentativeCity.Text, fnt3, Brushes.Black, (float)(x + 5 + 360 + 52), (float)(y + 121 + 10 + 40));
                }
                else
                {
                    g.DrawString(dane2.Substring(0, 33), fnt6, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121 + 10));
                    g.DrawString(dane2.Substring(33, 66), fnt6, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121 + 10 + 12));
                    g.DrawString(RepresentativeStreet.Text, fnt6, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121 + 10 + 24));
                    g.DrawString(RepresentativePostalCode.Text, fnt2, Brushes.Black, (float)(x + 5 + 360), (float)(y + 121 + 10 + 39));
                    g.DrawString(RepresentativeCity.Text, fnt2, Brushes.Black, (float)(x + 5 + 360 + 60), (float)(y + 121 + 10 + 39));
                }

            }
            g.DrawString("NIP", fnt3, Brushes.Black, (float)(x + 5 + 360), (float)(y + 171 + 15));
            g.DrawRectangle(grayPen, x + 40 + 360, y + 170 + 15, 250, 25);
            // Only the label and box are drawn on later pages; the number appears on the first
            // page only.
            if (pierwsza_str) g.DrawString(RepresentativeTaxId.Text, fnt5, Brushes.Black, (float)(360+x + 5 + 40), (float)(y + 171 + 15 + 2));

            g.DrawString("REGON", fnt3, Brushes.Black, (float)(x + 5 + 360), (float)(y + 171 + 45 + 7));
            g.DrawRectangle(grayPen, x + 40 + 360, y + 170 + 45, 320, 25);
            if (pierwsza_str) g.DrawString(RepresentativeRegon.Text, fnt5, Brushes.Black, (float)(360+x + 5 + 40), (float)(y + 171 + 45 + 2));

        // Wartości
            g.DrawRectangle(blackPen, x, y + 120 + 125, 720, 40);
            // Totals come from the form's summary boxes as typed or shown there and are not
            // computed during printing.
            g.DrawString("6. Łączna wartość fakturowa w PLN", fnt1, Brushes.Black, (float)(x + 5), (float)(y + 120 + 129));
            g.DrawRectangle(grayPen, x, y + 120 + 140, 260, 25);
            // Totals print only on the first page and never in a corrections print, where their
            // boxes stay empty.
            if (pierwsza_str)
            {
                if (!korekta) g.DrawString(totalAmountBox.Text, fnt5, Brushes.Black, (float)(x + 5), (float)(y + 120 + 129 + 15));
            }
            g.DrawString("7. Łączna wartość statystyczna w PLN", fnt1, Brushes.Black, (float)(x + 5 + 300), (float)(y + 120 + 129));
            g.DrawRectangle(grayPen, x + 300, y + 120 + 140, 260, 25);
            if (pierwsza_str)
            {
                if (!korekta) g.DrawString(totalStatisticalValueBox.Text, fnt5, Brushes.Black, (float)(x + 5 + 300), (float)(y + 120 + 129 + 15));
            }
            g.DrawString("8. Łączna liczba pozycji", fnt1, Brushes.Black, (float)(x + 5 + 600), (float)(y + 120 + 129));
            g.DrawRectangle(grayPen, x + 600, y + 120 + 140, 120, 25);
            if (pierwsza_str)
            {
                if (!korekta) g.DrawString(lineCountBox.Text, fnt5, Brushes.Black, (float)(x + 5 + 600), (float)(y + 120 + 129 + 15));
            }
            // ----------- POZYCJA --------
            g.DrawRectangle(blackPen, x, y + 120 + 170, 720, 160);
            // Slot 1 of 4. Slots 2, 3 and 4 repeat this block 160, 320 and 480 units lower, each
            // starting from the index left by the slot before.
            g.DrawString("10. Opis towaru", fnt1, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171));
        // In a corrections print, unchanged items are skipped: printPosition moves forward until
        // it reaches an item that is cancelled, corrected or new, or until the list ends. For
        // example, with six items where only items 2 and 5 (zero-based) carry a flag, page one
        // puts item 2 in slot 1 and item 5 in slot 2 and leaves slots 3 and 4 empty.
        if (korekta & (printPosition < Goods.Count)) while ((printPosition < Goods.Count) & !(Goods[printPosition].anulowanie | Goods[printPosition].korekta | Goods[printPosition].IsNew))
            {
                printPosition++;
                if (printPosition >= Goods.Count) break;
            }
            // When the list is exhausted, the slot is still framed and labelled below but left
            // blank.
            if (printPosition < Goods.Count)
            {

                // The printed number is one-based and shows the item's place in the full list, so
                // a corrections print can show gaps such as 3 followed by 6.
                g.DrawString((printPosition + 1).ToString(), fnt5, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 174 + 15));

                // A cancelled item prints only its number, and all its data fields stay blank.
                if (!Goods[printPosition].anulowanie)
                {
                    // Padding lets the nine fixed cuts below run past the end of a short
                    // description.
                    dane = Goods[printPosition].Column10 + "                                                                                                                                                                                                                                                                                                            ";
                    // Descriptions over 162 characters (9 × 18) go onto nine 30-character lines in
                    // 6-point type, so text beyond 270 characters is not printed. Shorter
                    // descriptions go onto nine 18-character lines in 10-point type. For example,
                    // a 40-character description fills lines of 18, 18 and 4 characters, and the
                    // other six lines hold only spaces.
                    if (Goods[printPosition].Column10.Length > 162)
                    {
                        g.DrawString(dane.Substring(0, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 10));
                        g.DrawString(dane.Substring(30, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 20));
                        g.DrawString(dane.Substring(60, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 30));
                        g.DrawString(dane.Substring(90, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 40));
                        g.DrawString(dane.Substring(120, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 50));
                        g.DrawString(dane.Substring(150, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 60));
                        g.DrawString(dane.Substring(180, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 70));
                        g.DrawString(dane.Substring(210, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 80));
                        g.DrawString(dane.Substring(240, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 90));
                    }
                    else
                    {
                        g.DrawString(dane.Substring(0, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 14));
                        g.DrawString(dane.Substring(18, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 28));
                        g.DrawString(dane.Substring(36, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 42));
                        g.DrawString(dane.Substring(54, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 56));
                        g.DrawString(dane.Substring(72, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 70));
                        g.DrawString(dane.Substring(90, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 84));
                        g.DrawString(dane.Substring(108, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 98));
                        g.DrawString(dane.Substring(126, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 112));
                        g.DrawString(dane.Substring(144, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 171 + 126));
                    }

                    // Codes are printed as stored in the item, not through the description maps
                    // the form uses on screen.
                    g.DrawString(Goods[printPosition].Column11, fnt5, Brushes.Black, (float)(x + 250 + 100), (float)(y + 120 + 174 + 15));
                    g.DrawString(Goods[printPosition].Column12, fnt5, Brushes.Black, (float)(x + 380 + 100), (float)(y + 120 + 174 + 15));
                    g.DrawString(Goods[printPosition].Column13, fnt5, Brushes.Black, (float)(x + 500 + 100), (float)(y + 120 + 174 + 15));
                    g.DrawString(Goods[printPosition].Column14, fnt5, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 174 + 15 + 40));
                    g.DrawString(Goods[printPosition].Column15, fnt5, Brushes.Black, (float)(x + 380 + 100), (float)(y + 120 + 174 + 15 + 40));
                    // Operator precedence groups this as (P | year > 2021) || (year 2021 & month >
                    // 6). That is the same test wczytaj uses, so the origin country prints exactly
                    // when the field would be editable.
                    if (typDekl_P.Checked |
                        (PeriodYear.Value > 2021) ||
                        ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6)))
                        g.DrawString(Goods[printPosition].Column16, fnt5, Brushes.Black, (float)(x + 500 + 100),
                            (float)(y + 120 + 174 + 15 + 40));
                    g.DrawString(Goods[printPosition].Column17, fnt5, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 174 + 15 + 80));
                    // A supplementary quantity of exactly "0" prints as "-". Any other text,
                    // including an empty string, is printed as it is.
                    if (Goods[printPosition].Column18 != "0") g.DrawString(Goods[printPosition].Column18, fnt5, Brushes.Black,
                        (float)(x + 250 + 230), (float)(y + 120 + 174 + 15 + 80)); else g.DrawString("-", fnt5, Brushes.Black,
                        (float)(x + 250 + 230), (float)(y + 120 + 174 + 15 + 80));
                    g.DrawString(Goods[printPosition].Column19, fnt5, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 174 + 15 + 120));
                    g.DrawString(Goods[printPosition].Column20, fnt5, Brushes.Black, (float)(x + 250 + 170), (float)(y + 120 + 174 + 15 + 120));
                    // The partner VAT number is printed only for the W type, in the smaller
                    // 10-point font.
                    if (typDekl_W.Checked) g.DrawString(Goods[printPosition].Column22, fnt6, Brushes.Black, (float)(x + 250 + 340),
                        (float)(y + 120 + 174 + 15 + 120));
                }
            }

            // lewy pion-- przerwa --
            g.DrawRectangle(blackPen, x, y + 120+170, 250, 160);
            // Frames and labels are drawn after the item values over the same area. They appear in
            // every slot, whether or not an item was printed there.
            g.DrawString("9. Nr pozycji", fnt1, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120+170+4));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 170 + 15, 80, 25);
            // --- poziomy duzy --- przerwa --
            g.DrawRectangle(blackPen, x + 250, y + 120 + 155+15, 80, 40);
            // The wording of label 11 depends on the type; with neither type checked, no label is
            // drawn.
            if (typDekl_P.Checked) g.DrawString("11. Kod kraju wysyłki", fnt1, Brushes.Black, (float) (x + 250 + 100),
                (float) (y + 120 + 174));
            if (typDekl_W.Checked) g.DrawString("11. Kod kraju przeznaczenia", fnt1, Brushes.Black,
                (float) (x + 250 + 100), (float) (y + 294));
            g.DrawRectangle(grayPen, x + 250+100, y + 120 + 170 + 15, 80, 25);
            g.DrawString("12. Kod warunków dostawy", fnt1, Brushes.Black, (float)(x + 380 + 100), (float)(y + 120 + 174));
            g.DrawRectangle(grayPen, x + 380+100, y + 120 + 170 + 15, 105, 25);
            g.DrawString("13. Kod rodzaju transakcji", fnt1, Brushes.Black, (float)(x + 500 + 100), (float)(y + 120 + 174));
            g.DrawRectangle(grayPen, x + 500+100, y + 120 + 170 + 15, 80, 25);
            g.DrawString("14. Kod towaru", fnt1, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 174 + 40));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 170+15+40, 200, 25);
            g.DrawString("15. Kod rodzaju transportu", fnt1, Brushes.Black, (float)(x + 380 + 100), (float)(y + 120 + 174 + 40));
            g.DrawRectangle(grayPen, x + 380+100, y + 120 + 170 + 15 + 40, 30, 25);
            g.DrawString("16. Kod kraju pochodzenia", fnt1, Brushes.Black, (float)(x + 500 + 100), (float)(y + 120 + 174 + 40));
            g.DrawRectangle(grayPen, x + 500 + 100, y + 120 + 170 + 15 + 40, 80, 25);
            // przekreślenie kodu kraju pochodzenia
            if (!(typDekl_P.Checked |
                    (PeriodYear.Value > 2021)||
                    ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6))) )
            {
                // When the origin country does not apply, its 80-unit box is crossed out with two
                // X marks, one in each 40-unit half.
                g.DrawLine(grayPen, x + 500 + 100, y + 120 + 170 + 15 + 40, x + 500 + 100 + 40, y +  120+170+15 + 40+25);
                g.DrawLine(grayPen, x + 500 + 100, y + 120 + 170 + 15 + 40 + 25, x + 500 + 100 + 40, y + 120 + 170 + 15 + 40);
                g.DrawLine(grayPen, x + 500 + 100 + 40, y + 120 + 170 + 15 + 40, x + 500 + 100 + 80, y + 120 + 170 + 15 + 40 + 25);
                g.DrawLine(grayPen, x + 500 + 100 + 40, y + 120 + 170 + 15 + 40 + 25, x + 500 + 100 + 80, y + 120 + 170 + 15 + 40);

            }
            g.DrawString("17. Masa netto (w kg)", fnt1, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 174 + 80));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 170+15+80, 180, 25);
            g.DrawString("18. Ilość w uzupełniającej jednostce miary", fnt1, Brushes.Black, (float)(x + 250 + 230), (float)(y + 120 + 174 + 80));
            g.DrawRectangle(grayPen, x + 480, y + 120 + 170+15+80, 240, 25);
            g.DrawString("19. Wartość fakturowa w PLN", fnt1, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 174 + 120));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 170+15+120, 150, 25);
            g.DrawString("20. Wartość statystyczna w PLN", fnt1, Brushes.Black, (float)(x + 250 + 170), (float)(y + 120 + 174 + 120));
            g.DrawRectangle(grayPen, x + 420, y + 120 + 170+15+120, 150, 25);
            // Field 22 exists only on the W form, so the P form leaves that corner empty.
            if (typDekl_W.Checked)
            {
                g.DrawString("22. Nr VAT kontrahenta", fnt1, Brushes.Black, (float)(x + 250 + 340), (float)(y + 120 + 174 + 120));
                g.DrawRectangle(grayPen, x + 590, y + 120 + 170+15+120, 130, 25);
            }



            // pozycja 2
            printPosition++;
            // Slot 2. printPosition was already moved past slot 1's item, and every y value here
            // is slot 1's value plus 160; for example, the frame starts at y + 450 instead of y +
            // 290.
            g.DrawRectangle(blackPen, x, y + 120 + 165 + 155 + 10, 720, 160);
            g.DrawString("10. Opis towaru", fnt1, Brushes.Black, (float)(x + 5), (float)(y + 120 + 165 + 155 + 11));
        // Same skip as in slot 1, starting from the index just after the item slot 1 used.
        if (korekta & (printPosition < Goods.Count)) while ((printPosition < Goods.Count) & !(Goods[printPosition].anulowanie | Goods[printPosition].korekta | Goods[printPosition].IsNew))
            {
                printPosition++;
                if (printPosition >= Goods.Count) break;
            }
            if (printPosition < Goods.Count)
            {

                // The item number sits at y + 469, which is slot 1's y + 309 moved down by 160,
                // inside the field 9 box.
                g.DrawString((printPosition + 1).ToString(), fnt5, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 165+155+10 + 4 + 15));

                // Cancelled items again show only the number.
                if (!Goods[printPosition].anulowanie)
                {
                    dane = Goods[printPosition].Column10 + "                                                                                                                                                                                                                                                                                                            ";
                    // Same 162-character threshold and line layout as slot 1, measured from slot
                    // 2's frame.
                    if (Goods[printPosition].Column10.Length > 162)
                    {
                        g.DrawString(dane.Substring(0, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 10));
                        g.DrawString(dane.Substring(30, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 20));
                        g.DrawString(dane.Substring(60, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 30));
                        g.DrawString(dane.Substring(90, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 40));
                        g.DrawString(dane.Substring(120, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 50));
                        g.DrawString(dane.Substring(150, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 60));
                        g.DrawString(dane.Substring(180, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 70));
                        g.DrawString(dane.Substring(210, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 80));
                        g.DrawString(dane.Substring(240, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 90));
                    }
                    else
                    {
                        g.DrawString(dane.Substring(0, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 14));
                        g.DrawString(dane.Substring(18, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 28));
                        g.DrawString(dane.Substring(36, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 42));
                        g.DrawString(dane.Substring(54, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 56));
                        g.DrawString(dane.Substring(72, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 70));
                        g.DrawString(dane.Substring(90, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 84));
                        g.DrawString(dane.Substring(108, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 98));
                        g.DrawString(dane.Substring(126, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 112));
                        g.DrawString(dane.Substring(144, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120+155 + 165 + 11 + 126));
                    }

                    // Data field positions match slot 1 column by column, only moved down by 160.
                    g.DrawString(Goods[printPosition].Column11, fnt5, Brushes.Black, (float)(x + 250 + 100),
                        (float)(y + 120 + 155 + 10 + 165 + 4 + 15));
                    g.DrawString(Goods[printPosition].Column12, fnt5, Brushes.Black, (float)(x + 380 + 100),
                        (float)(y + 120 + 155 + 10 + 165 + 4 + 15));
                    g.DrawString(Goods[printPosition].Column13, fnt5, Brushes.Black, (float)(x + 500 + 100),
                        (float)(y + 120 + 155 + 10 + 165 + 4 + 15));
                    g.DrawString(Goods[printPosition].Column14, fnt5, Brushes.Black, (float)(x + 250 + 5),
                        (float)(y + 120 + 165 + 155 + 10 + 4 + 15 + 40));
                    g.DrawString(Goods[printPosition].Column15, fnt5, Brushes.Black, (float)(x + 380 + 100),
                        (float)(y + 120 + 155 + 10 + 165 + 4 + 15 + 40));
                    // Same origin-country test as slot 1, so all four slots on a page agree.
                    if (typDekl_P.Checked |
                        (PeriodYear.Value > 2021) ||
                        ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6)))
                        g.DrawString(Goods[printPosition].Column16, fnt5, Brushes.Black, (float)(x + 500 + 100),
                            (float)(y + 120 + 155 + 10 + 165 + 4 + 15 + 40));
                    g.DrawString(Goods[printPosition].Column17, fnt5, Brushes.Black, (float)(x + 250 + 5),
                        (float)(y + 120 + 155 + 10 + 165 + 4 + 15 + 80));
                    // Same "0" to "-" rule as slot 1.
                    if (Goods[printPosition].Column18 != "0") g.DrawString(Goods[printPosition].Column18, fnt5, Brushes.Black,
                        (float) (x + 250 + 230),
                        (float) (y + 120 + 165 + 155 + 10 + 4 + 15 + 80)); else g.DrawString("-", fnt5, Brushes.Black,
                        (float) (x + 250 + 230),
                        (float) (y + 120 + 165 + 155 + 10 + 4 + 15 + 80));
                    g.DrawString(Goods[printPosition].Column19, fnt5, Brushes.Black, (float)(x + 250 + 5),
                        (float)(y + 120 + 155 + 10 + 165 + 4 + 15 + 120));
                    g.DrawString(Goods[printPosition].Column20, fnt5, Brushes.Black, (float)(x + 250 + 170),
                        (float)(y + 120 + 155 + 10+165 + 4 + 15 + 120));
                    if (typDekl_W.Checked) g.DrawString(Goods[printPosition].Column22, fnt6, Brushes.Black, (float)(x + 250 + 340),
                        (float)(y + 120 +155+10+ 165 + 4 + 15 + 120));
                }
            }
            // lewy pion-- przerwa --
            g.DrawRectangle(blackPen, x, y + 120+160 + 170, 250, 160);
            // Label and frame layout of slot 1, repeated 160 units lower.
            g.DrawString("9. Nr pozycji", fnt1, Brushes.Black, (float)(x + 250 + 5),
                (float)(y + 120+160 + 170 + 4));
            g.DrawRectangle(grayPen, x + 250, y + 120+160 + 170 + 15, 80, 25);
            // --- poziomy duzy --- przerwa --
            g.DrawRectangle(blackPen, x + 250, y + 120+160 + 155 + 15, 80, 40);
            if (typDekl_P.Checked) g.DrawString("11. Kod kraju wysyłki", fnt1, Brushes.Black, (float) (x + 250 + 100),
                (float) (y + 120+160 + 174));
            if (typDekl_W.Checked) g.DrawString("11. Kod kraju przeznaczenia", fnt1, Brushes.Black,
                (float) (x + 250 + 100), (float) (y + 120+160 + 174));
            g.DrawRectangle(grayPen, x + 250 + 100, y + 120+160 + 170 + 15, 80, 25);
            g.DrawString("12. Kod warunków dostawy", fnt1, Brushes.Black, (float)(x + 380 + 100), (float)(y + 120+160 + 174));
            g.DrawRectangle(grayPen, x + 380 + 100, y + 120+160 + 170 + 15, 105, 25);
            g.DrawString("13. Kod rodzaju transakcji", fnt1, Brushes.Black, (float)(x + 500 + 100), (float)(y + 120+160 + 174));
            g.DrawRectangle(grayPen, x + 500 + 100, y + 120+160 + 170 + 15, 80, 25);
            g.DrawString("14. Kod towaru", fnt1, Brushes.Black, (float)(x + 250 + 5),
                (float)(y + 120+160 + 174 + 40));
            g.DrawRectangle(grayPen, x + 250, y + 120+160 + 170 + 15 + 40, 200, 25);
            g.DrawString("15. Kod rodzaju transportu", fnt1, Brushes.Black, (float)(x + 380 + 100),
                (float)(y + 120+160 + 174 + 40));
            g.DrawRectangle(grayPen, x + 380 + 100, y + 120+160 + 170 + 15 + 40, 30, 25);
            g.DrawString("16. Kod kraju pochodzenia", fnt1, Brushes.Black, (float)(x + 500 + 100),
                (float)(y + 120+160 + 174 + 40));
            g.DrawRectangle(grayPen, x + 500 + 100, y + 120+160 + 170 + 15 + 40, 80, 25);
            // przekreślenie kodu kraju pochodzenia
            if (!(typDekl_P.Checked |
                  (PeriodYear.Value > 2021) ||
                  ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6))))
            {
                // Cross-out of the origin-country box for slot 2, drawn only when the field does
                // not apply.
                g.DrawLine(grayPen, x + 500 + 100, y + 120+160 + 170 + 15 + 40, x + 500 + 100 + 40,
                    y + 120+160 + 170 + 15 + 40 + 25);
                g.DrawLine(grayPen, x + 500 + 100, y + 120+160 + 170 + 15 + 40 + 25, x + 500 + 100 + 40,
                    y + 120+160 + 170 + 15 + 40);
                g.DrawLine(grayPen, x + 500 + 100 + 40, y + 120+160 + 170 + 15 + 40, x + 500 + 100 + 80,
                    y + 120+160 + 170 + 15 + 40 + 25);
                g.DrawLine(grayPen, x + 500 + 100 + 40, y + 120+160 + 170 + 15 + 40 + 25, x + 500 + 100 + 80,
                    y + 120+160 + 170 + 15 + 40);

            }
            g.DrawString("17. Masa netto (w kg)", fnt1, Brushes.Black, (float)(x + 250 + 5),
                (float)(y + 120+160 + 174 + 80));
            g.DrawRectangle(grayPen, x + 250, y + 120+160 + 170 + 15 + 80, 180, 25);
            g.DrawString("18. Ilość w uzupełniającej jednostce miary", fnt1, Brushes.Black, (float)(x + 250 + 230),
                (float)(y + 120+160 + 174 + 80));
            g.DrawRectangle(grayPen, x + 480, y + 120+160 + 170 + 15 + 80, 240, 25);
            g.DrawString("19. Wartość fakturowa w PLN", fnt1, Brushes.Black, (float)(x + 250 + 5), 
                (float)(y + 120 + 160 + 174 + 120));
            g.DrawRectangle(grayPen, x + 250, y + 120+160 + 170 + 15 + 120, 150, 25);
            g.DrawString("20. Wartość statystyczna w PLN", fnt1, Brushes.Black, 
                (float)(x + 250 + 170), (float)(y + 120 + 160 + 174 + 120));
            g.DrawRectangle(grayPen, x + 420, y + 120+160 + 170 + 15 + 120, 150, 25);
            if (typDekl_W.Checked)
            {
                g.DrawString("22. Nr VAT kontrahenta", fnt1, Brushes.Black, 
                    (float)(x + 250 + 340), (float)(y + 120 + 160 + 174 + 120));
                g.DrawRectangle(grayPen, x + 590,y + 120 + 160 + 170 + 15 + 120, 130, 25);
            }



            // pozycja 3
            printPosition++;
            // Slot 3, 320 units below slot 1, after printPosition has moved past slot 2's item.
            g.DrawRectangle(blackPen, x, y + 120 + 320 + 170, 720, 160);
            g.DrawString("10. Opis towaru", fnt1, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171));
        // Same skip of unchanged items for a corrections print.
        if (korekta & (printPosition < Goods.Count)) while ((printPosition < Goods.Count) & !(Goods[printPosition].anulowanie | Goods[printPosition].korekta | Goods[printPosition].IsNew))
            {
                printPosition++;
                if (printPosition >= Goods.Count) break;
            }
            if (printPosition < Goods.Count)
            {

                // Number placed at y + 629, slot 1's position plus 320.
                g.DrawString((printPosition + 1).ToString(), fnt5, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 320 + 174 + 15));

                // A cancelled item shows only its number here too.
                if (!Goods[printPosition].anulowanie)
                {
                    dane = Goods[printPosition].Column10+ "                                                                                                                                                                                                                                                                                                            ";
                    // Same description wrapping as the slots above.
                    if (Goods[printPosition].Column10.Length > 162)
                    {
                        g.DrawString(dane.Substring(0, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 10));
                        g.DrawString(dane.Substring(30, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 20));
                        g.DrawString(dane.Substring(60, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 30));
                        g.DrawString(dane.Substring(90, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 40));
                        g.DrawString(dane.Substring(120, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 50));
                        g.DrawString(dane.Substring(150, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 60));
                        g.DrawString(dane.Substring(180, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 70));
                        g.DrawString(dane.Substring(210, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 80));
                        g.DrawString(dane.Substring(240, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 90));
                    }
                    else
                    {
                        g.DrawString(dane.Substring(0, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 14));
                        g.DrawString(dane.Substring(18, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 28));
                        g.DrawString(dane.Substring(36, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 42));
                        g.DrawString(dane.Substring(54, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 56));
                        g.DrawString(dane.Substring(72, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 70));
                        g.DrawString(dane.Substring(90, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 84));
                        g.DrawString(dane.Substring(108, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 98));
                        g.DrawString(dane.Substring(126, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 112));
                        g.DrawString(dane.Substring(144, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 320 + 171 + 126));
                    }

                    g.DrawString(Goods[printPosition].Column11, fnt5, Brushes.Black, (float)(x + 250 + 100),
                        (float)(y + 120 + 320 + 174 + 15));
                    g.DrawString(Goods[printPosition].Column12, fnt5, Brushes.Black, (float)(x + 380 + 100),
                        (float)(y + 120 + 320 + 174 + 15));
                    g.DrawString(Goods[printPosition].Column13, fnt5, Brushes.Black, (float)(x + 500 + 100),
                        (float)(y + 120 + 320 + 174 + 15));
                    g.DrawString(Goods[printPosition].Column14, fnt5, Brushes.Black, (float)(x + 250 + 5),
                        (float)(y + 120 + 320 + 174 + 15 + 40));
                    g.DrawString(Goods[printPosition].Column15, fnt5, Brushes.Black, (float)(x + 380 + 100),
                        (float)(y + 120 + 320 + 174 + 15 + 40));
                    // Same origin-country test as the other slots.
                    if (typDekl_P.Checked |
                        (PeriodYear.Value > 2021) ||
                        ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6)))
                        g.DrawString(Goods[printPosition].Column16, fnt5, Brushes.Black, (float)(x + 500 + 100),
                            (float)(y + 120 + 320 + 174 + 15 + 40));
                    g.DrawString(Goods[printPosition].Column17, fnt5, Brushes.Black, (float)(x + 250 + 5),
                        (float)(y + 120 + 320 + 174 + 15 + 80));
                    // Same "0" to "-" rule.
                    if (Goods[printPosition].Column18 != "0")g.DrawString(Goods[printPosition].Column18, fnt5, Brushes.Black,
                        (float) (x + 250 + 230),(float) (y + 120 + 320 + 174 + 15 + 80)); else 
                        g.DrawString("-", fnt5, Brushes.Black,(float) (x + 250 + 230),
                            (float) (y + 120 + 320 + 174 + 15 + 80));
                    g.DrawString(Goods[printPosition].Column19, fnt5, Brushes.Black, (float)(x + 250 + 5),
                        (float)(y + 120 + 320 + 174 + 15 + 120));
                    g.DrawString(Goods[printPosition].Column20, fnt5, Brushes.Black, (float)(x + 250 + 170),
                         (float)(y + 120 + 320 + 174 + 15 + 120));
                    if (typDekl_W.Checked) g.DrawString(Goods[printPosition].Column22, fnt6, Brushes.Black, (float)(x + 250 + 340),
                        (float)(y + 120 + 320 + 174 + 15 + 120));
                }
            }
            // lewy pion-- przerwa --
            g.DrawRectangle(blackPen, x, y + 120 + 320 + 170, 250, 160);
            // Labels and frames of slot 3, drawn whether or not an item filled it.
            g.DrawString("9. Nr pozycji", fnt1, Brushes.Black, (float)(x + 250 + 5),
                (float)(y + 120 + 320 + 174));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 320 + 170 + 15, 80, 25);
            // --- poziomy duzy --- przerwa --
            g.DrawRectangle(blackPen, x + 250, y + 120 + 320 + 155 + 15 , 80, 40);
            if (typDekl_P.Checked) g.DrawString("11. Kod kraju wysyłki", fnt1, Brushes.Black, (float) (x + 250 + 100),
                (float) (y + 120 + 320 + 174));
            if (typDekl_W.Checked) g.DrawString("11. Kod kraju przeznaczenia", fnt1, Brushes.Black,
                (float) (x + 250 + 100), (float) (y + 120 + 320 + 174));
            g.DrawRectangle(grayPen, x + 250 + 100, y + 120 + 320 + 170 + 15, 80, 25);
            g.DrawString("12. Kod warunków dostawy", fnt1, Brushes.Black, (float)(x + 380 + 100), (float)(y + 120 + 320 + 174));
            g.DrawRectangle(grayPen, x + 380 + 100, y + 120 + 320 + 170 + 15, 105, 25);
            g.DrawString("13. Kod rodzaju transakcji", fnt1, Brushes.Black, (float)(x + 500 + 100), (float)(y + 120 + 320 + 174));
            g.DrawRectangle(grayPen, x + 500 + 100, y + 120 + 320 + 170 + 15, 80, 25);
            g.DrawString("14. Kod towaru", fnt1, Brushes.Black, (float)(x + 250 + 5),
                (float)(y + 120 + 320 + 174 + 40));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 320 + 170 + 15 + 40, 200, 25);
            g.DrawString("15. Kod rodzaju transportu", fnt1, Brushes.Black, (float)(x + 380 + 100),
                (float)(y + 120 + 320 + 174 + 40));
            g.DrawRectangle(grayPen, x + 380 + 100, y + 120 + 320 + 170 + 15 + 40, 30, 25);
            g.DrawString("16. Kod kraju pochodzenia", fnt1, Brushes.Black, (float)(x + 500 + 100),
                (float)(y + 120 + 320 + 174 + 40));
            g.DrawRectangle(grayPen, x + 500 + 100, y + 120 + 320 + 170 + 15 + 40, 80, 25);
            // przekreślenie kodu kraju pochodzenia
            if (!(typDekl_P.Checked |
                  (PeriodYear.Value > 2021) ||
                  ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6))))
            {
                // Cross-out of slot 3's origin-country box.
                g.DrawLine(grayPen, x + 500 + 100, y + 120 + 320 + 170 + 15 + 40, x + 500 + 100 + 40,
                    y + 120 + 320 + 170 + 15 + 40 + 25);
                g.DrawLine(grayPen, x + 500 + 100, y + 120 + 320 + 170 + 15 + 40 + 25, x + 500 + 100 + 40,
                    y + 120 + 320 + 170 + 15 + 40);
                g.DrawLine(grayPen, x + 500 + 100 + 40, y + 120 + 320 + 170 + 15 + 40, x + 500 + 100 + 80,
                    y + 120 + 320 + 170 + 15 + 40 + 25);
                g.DrawLine(grayPen, x + 500 + 100 + 40, y + 120 + 320 + 170 + 15 + 40 + 25, x + 500 + 100 + 80,
                    y + 120 + 320 + 170 + 15 + 40);

            }
            g.DrawString("17. Masa netto (w kg)", fnt1, Brushes.Black, (float)(x + 250 + 5),
                (float)(y + 120 + 320 + 174 + 80));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 320 + 170 + 15 + 80, 180, 25);
            g.DrawString("18. Ilość w uzupełniającej jednostce miary", fnt1, Brushes.Black, (float)(x + 250 + 230),
                (float)(y + 120 + 320 + 174 + 80));
            g.DrawRectangle(grayPen, x + 480, y + 120 + 320 + 170 + 15 + 80, 240, 25);
            g.DrawString("19. Wartość fakturowa w PLN", fnt1, Brushes.Black, (float)(x + 250 + 5), 
                (float)(y + 120 + 320 + 174 + 120));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 320 + 170 + 15 + 120, 150, 25);
            g.DrawString("20. Wartość statystyczna w PLN", fnt1, Brushes.Black, (float)(x + 250 + 170), 
                (float)(y + 120 + 320 + 174 + 120));
            g.DrawRectangle(grayPen, x + 420, y + 120 + 320 + 170 + 15 + 120, 150, 25);
            if (typDekl_W.Checked)
            {
                g.DrawString("22. Nr VAT kontrahenta", fnt1, 
                    Brushes.Black, (float)(x + 250 + 340), (float)(y + 120 + 320 + 174 + 120));
                g.DrawRectangle(grayPen, x + 590, y + 120 + 320 + 170 + 15 + 120, 130, 25);
            }

            // pozycja 4
            printPosition++;
            // Slot 4, 480 units below slot 1; this is the last slot on the page.
            g.DrawRectangle(blackPen, x, y + 120 + 480 + 170, 720, 160);
            g.DrawString("10. Opis towaru", fnt1, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171));
            // Same skip of unchanged items for a corrections print.
            if (korekta & (printPosition < Goods.Count)) while ((printPosition < Goods.Count) & !(Goods[printPosition].anulowanie | Goods[printPosition].korekta | Goods[printPosition].IsNew))
                {
                    printPosition++;
                    if (printPosition >= Goods.Count) break;
                }
            if (printPosition < Goods.Count)
            {

                // Number placed at y + 789, slot 1's position plus 480.
                g.DrawString((printPosition + 1).ToString(), fnt5, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 480 + 174 + 15));

                // A cancelled item again shows only its number.
                if (!Goods[printPosition].anulowanie)
                {
                    dane = Goods[printPosition].Column10 + "                                                                                                                                                                                                                                                                                                            ";
                    // Same description wrapping as the other slots.
                    if (Goods[printPosition].Column10.Length > 162)
                    {
                        g.DrawString(dane.Substring(0, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 10));
                        g.DrawString(dane.Substring(30, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 20));
                        g.DrawString(dane.Substring(60, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 30));
                        g.DrawString(dane.Substring(90, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 40));
                        g.DrawString(dane.Substring(120, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 50));
                        g.DrawString(dane.Substring(150, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 60));
                        g.DrawString(dane.Substring(180, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 70));
                        g.DrawString(dane.Substring(210, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 80));
                        g.DrawString(dane.Substring(240, 30), fnt3, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 90));
                    }
                    else
                    {
                        g.DrawString(dane.Substring(0, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 14));
                        g.DrawString(dane.Substring(18, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 28));
                        g.DrawString(dane.Substring(36, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 42));
                        g.DrawString(dane.Substring(54, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 56));
                        g.DrawString(dane.Substring(72, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 70));
                        g.DrawString(dane.Substring(90, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 84));
                        g.DrawString(dane.Substring(108, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 98));
                        g.DrawString(dane.Substring(126, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 112));
                        g.DrawString(dane.Substring(144, 18), fnt6, Brushes.Black, (float)(x + 5), (float)(y + 120 + 480 + 171 + 126));
                    }

                    g.DrawString(Goods[printPosition].Column11, fnt5, Brushes.Black, (float)(x + 250 + 100), (float)(y + 120 + 480 + 174 + 15));
                    g.DrawString(Goods[printPosition].Column12, fnt5, Brushes.Black, (float)(x + 380 + 100), (float)(y + 120 + 480 + 174 + 15));
                    g.DrawString(Goods[printPosition].Column13, fnt5, Brushes.Black, (float)(x + 500 + 100), (float)(y + 120 + 480 + 174 + 15));
                    g.DrawString(Goods[printPosition].Column14, fnt5, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 480 + 174 + 15 + 40));
                    g.DrawString(Goods[printPosition].Column15, fnt5, Brushes.Black, (float)(x + 380 + 100), (float)(y + 120 + 480 + 174 + 15 + 40));
                    // Same origin-country test as the other slots.
                    if  (typDekl_P.Checked |
                        (PeriodYear.Value > 2021) ||
                        ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6)))
                        g.DrawString(Goods[printPosition].Column16, fnt5, Brushes.Black,
                            (float) (x + 500 + 100), (float) (y + 120 + 480 + 174 + 15 + 40));
                    g.DrawString(Goods[printPosition].Column17, fnt5, Brushes.Black,
                        (float) (x + 250 + 5), (float) (y + 120 + 480 + 174 + 15 + 80));
                    // Same "0" to "-" rule.
                    if (Goods[printPosition].Column18 != "0")g.DrawString(Goods[printPosition].Column18, fnt5, Brushes.Black, 
                        (float) (x + 250 + 230), (float) (y + 120 + 480 + 174 + 15 + 80)); else g.DrawString("-", fnt5, Brushes.Black, 
                        (float) (x + 250 + 230), (float) (y + 120 + 480 + 174 + 15 + 80));
                    g.DrawString(Goods[printPosition].Column19, fnt5, Brushes.Black, 
                        (float) (x + 250 + 5), (float) (y + 120 + 480 + 174 + 15 + 120));
                    g.DrawString(Goods[printPosition].Column20, fnt5, Brushes.Black,
                        (float) (x + 250 + 170), (float) (y + 120 + 480 + 174 + 15 + 120));
                    if (typDekl_W.Checked) g.DrawString(Goods[printPosition].Column22, fnt6, Brushes.Black, 
                        (float) (x + 250 + 340), (float) (y + 120 + 480 + 174 + 15 + 120));
                }
            }
            // lewy pion-- przerwa --
            g.DrawRectangle(blackPen, x, y + 120 + 480 + 170, 250, 160);
            // Labels and frames of slot 4.
            g.DrawString("9. Nr pozycji", fnt1, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 480 + 174));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 480 + 170 + 15, 80, 25);
            // --- poziomy duzy --- przerwa --
            g.DrawRectangle(blackPen, x + 250, y + 120 + 480 + 155 + 15 , 80, 40);
            if (typDekl_P.Checked) g.DrawString("11. Kod kraju wysyłki", fnt1, Brushes.Black, (float) (x + 250 + 100), 
                (float) (y + 120 + 480 + 174));
            if (typDekl_W.Checked) g.DrawString("11. Kod kraju przeznaczenia", fnt1, Brushes.Black,
                (float) (x + 250 + 100), (float) (y + 120 + 480 + 174));
            g.DrawRectangle(grayPen, x + 250 + 100, y + 120 + 480 + 170 + 15, 80, 25);
            g.DrawString("12. Kod warunków dostawy", fnt1, Brushes.Black, (float)(x + 380 + 100), (float)(y + 120 + 480 + 174));
            g.DrawRectangle(grayPen, x + 380 + 100, y + 120 + 480 + 170 + 15, 105, 25);
            g.DrawString("13. Kod rodzaju transakcji", fnt1, Brushes.Black, (float)(x + 500 + 100), (float)(y + 120 + 480 + 174));
            g.DrawRectangle(grayPen, x + 500 + 100, y + 120 + 480 + 170 + 15, 80, 25);
            g.DrawString("14. Kod towaru", fnt1, Brushes.Black, (float)(x + 250 + 5),
                (float)(y + 120 + 480 + 174 + 40));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 480 + 170 + 15 + 40, 200, 25);
            g.DrawString("15. Kod rodzaju transportu", fnt1, Brushes.Black, (float)(x + 380 + 100),
                (float)(y + 120 + 480 + 174 + 40));
            g.DrawRectangle(grayPen, x + 380 + 100, y + 120 + 480 + 170 + 15 + 40, 30, 25);
            g.DrawString("16. Kod kraju pochodzenia", fnt1, Brushes.Black, (float)(x + 500 + 100),
                (float)(y + 120 + 480 + 174 + 40));
            g.DrawRectangle(grayPen, x + 500 + 100, y + 120 + 480 + 170 + 15 + 40, 80, 25);
            // przekreślenie kodu kraju pochodzenia
            if (!(typDekl_P.Checked |
                  (PeriodYear.Value > 2021) ||
                  ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6))))
            {
                // Cross-out of slot 4's origin-country box.
                g.DrawLine(grayPen, x + 500 + 100, y + 120 + 480 + 170 + 15 + 40, x + 500 + 100 + 40,
                    y + 120 + 480 + 170 + 15 + 40 + 25);
                g.DrawLine(grayPen, x + 500 + 100, y + 120 + 480 + 170 + 15 + 40 + 25, x + 500 + 100 + 40,
                    y + 120 + 480 + 170 + 15 + 40);
                g.DrawLine(grayPen, x + 500 + 100 + 40, y + 120 + 480 + 170 + 15 + 40, x + 500 + 100 + 80,
                    y + 120 + 480 + 170 + 15 + 40 + 25);
                g.DrawLine(grayPen, x + 500 + 100 + 40, y + 120 + 480 + 170 + 15 + 40 + 25, x + 500 + 100 + 80,
                    y + 120 + 480 + 170 + 15 + 40);
            }
            g.DrawString("17. Masa netto (w kg)", fnt1, Brushes.Black, (float)(x + 250 + 5), (float)(y + 120 + 480 + 174 + 80));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 480 + 170 + 15 + 80, 180, 25);
            g.DrawString("18. Ilość w uzupełniającej jednostce miary", fnt1, Brushes.Black, (float)(x + 250 + 230),
                (float)(y + 120 + 480 + 174 + 80));
            g.DrawRectangle(grayPen, x + 480, y + 120 + 480 + 170 + 15 + 80, 240, 25);
            g.DrawString("19. Wartość fakturowa w PLN", fnt1, Brushes.Black, (float)(x + 250 + 5),
                (float)(y + 120 + 480 + 174 + 120));
            g.DrawRectangle(grayPen, x + 250, y + 120 + 480 + 170 + 15 + 120, 150, 25);
            g.DrawString("20. Wartość statystyczna w PLN", fnt1,
                Brushes.Black, (float)(x + 250 + 170), (float)(y + 120 + 480 + 174 + 120));
            g.DrawRectangle(grayPen, x + 420, y + 120 + 480 + 170 + 15 + 120, 150, 25);
            if (typDekl_W.Checked)
            {
                g.DrawString("22. Nr VAT kontrahenta", fnt1,
                    Brushes.Black, (float)(x + 250 + 340), (float)(y + 120 + 480 + 174 + 120));
                g.DrawRectangle(grayPen, x + 590, y + 120 + 480 + 170 + 15 + 120, 130, 25);
            }
            // Moves the index past slot 4's item. Without this step the next page would start with
            // that item again and print it twice. In a normal print each page therefore advances
            // by exactly four.
            printPosition++;
 


            // ------ uwagi -----
            g.DrawRectangle(blackPen, x, y + 290 + 635 + 10, 720, 75);
            // Block 21 frames print on every page, but the person's name, phone, fax, e-mail,
            // place and date print only on the first.
            g.DrawString("21. Wypełniający", fnt1, Brushes.Black, (float)(x + 5), (float)(y + 290 + 635 + 1 + 10));
            g.DrawString("Imię i nazwisko Wypełniającego:", fnt3, Brushes.Black, (float)(x + 5), (float)(y + 290 + 635 + 13 + 10));
            g.DrawRectangle(grayPen, x, y + 290 + 635 + 10,720, 25);
            // The -7 lifts the 12-point name so it sits inside the 25-unit box next to its label.
            if (pierwsza_str) g.DrawString(ContactName.Text, fnt5, Brushes.Black, (float)(x + 5 + 130),
                (float)(y + 290 + 635 + 13 + 10)-7);
            g.DrawString("Telefon:", fnt3, Brushes.Black, (float)(x + 5), (float)(y + 290 + 640 + 16 + 25));
            g.DrawRectangle(grayPen, x, y + 290 + 635 + 10 + 25,200, 25);
            // Trailing spaces keep Substring(0, 20) in range. A phone number over 12 characters
            // prints its first 20 characters in 6-point type; a shorter one prints in full in
            // 10-point type.
            string tel = ContactPhone.Text + "                                   ";
            if (ContactPhone.Text.Length > 12)
            {
                if (pierwsza_str) g.DrawString(tel.Substring(0, 20), fnt3, Brushes.Black, (float)(x + 5 + 35),
                        (float)(y + 290 + 640 + 16 + 25));
            }
            else
            {
                if (pierwsza_str) g.DrawString(tel, fnt6, Brushes.Black, (float)(x + 5 + 35),
                        (float)(y + 290 + 640 + 16 + 21));
            }
            g.DrawString("Fax:", fnt3, Brushes.Black, (float)(x + 5 + 200), (float)(y + 290 + 640 + 16 + 25));
            g.DrawRectangle(grayPen, x+200, y + 290 + 635 + 10 + 25,200, 25);
            // Fax follows the same rule as the phone: over 12 characters, the first 20 in 6-point
            // type; otherwise in full in 10-point type.
            string faks = ContactFax.Text + "                                   ";
            if (ContactFax.Text.Length > 12)
            {
                if (pierwsza_str) g.DrawString(faks.Substring(0, 20), fnt3, Brushes.Black, (float)(x + 5 + 220),
                        (float)(y + 290 + 640 + 16 + 25));
            }
            else
            {
                if (pierwsza_str) g.DrawString(faks, fnt6, Brushes.Black, (float)(x + 5 + 220),
                        (float)(y + 290 + 640 + 16 + 21));
            }
            g.DrawString("E-mail:", fnt3, Brushes.Black, (float)(x + 5), (float)(y + 290 + 640 + 16 + 50));
            g.DrawRectangle(grayPen, x, y + 290 + 635 + 10 + 25, 400, 50);
            // The e-mail is printed as entered, in 8-point type.
            if (pierwsza_str) g.DrawString(ContactEmail.Text, fnt2, Brushes.Black, (float)(x + 5 + 30), 
                (float)(y + 290 + 640 + 16 + 48));
            g.DrawString("Miejscowość, data, podpis", fnt3, Brushes.Black, (float)(x + 5 + 400),
                (float)(y + 290 + 640 + 16 + 53));
            // Place and date longer than 30 characters combined print in 6-point type, 6 units
            // lower than the 10-point version. Both variants sit above the "Miejscowość, data,
            // podpis" label.
            if ((Miejscowosc.Text.Length + Data.Text.Length)>30)
            {
                if (pierwsza_str) g.DrawString(Miejscowosc.Text + " " + Data.Text, fnt3, Brushes.Black, (float)(x + 5 + 400),
                    (float)(y + 290 + 640 + 16 + 53 - 30));
            }
            else
            {
                if (pierwsza_str) g.DrawString(Miejscowosc.Text + " " + Data.Text, fnt6, Brushes.Black, (float)(x + 5 + 400),
                    (float)(y + 290 + 640 + 16 + 53 - 36));
            }
            // The footer tag and version appear on every page.
            g.DrawString("ist@t " + wersja, fnt3, Brushes.Black, (float)(x + 5 + 675), (float)(y + 290 + 640 + 16 + 53 + 11));

            // Every font and pen created at the top is released here, at the end of each page.
            fnt1.Dispose(); fnt1b.Dispose(); fnt2.Dispose(); fnt2b.Dispose(); fnt3.Dispose(); fnt4.Dispose(); fnt5.Dispose(); fnt6.Dispose(); fnt7.Dispose();
            blackPen.Dispose(); grayPen.Dispose();

            // When no item remains, the job ends and printPosition returns to 0, so a later print
            // starts at the first item and shows the header values again. Otherwise another call
            // follows with printPosition above 0, which makes the next page a continuation page.
            // An empty Goods list still produces one page with empty slots.
            if (!(printPosition < Goods.Count))
            {
                e.HasMorePages = false;
                printPosition = 0;
            }
            else
            {
                e.HasMorePages = true;
                pierwsza_str = false;
            }
        }

    }
}
