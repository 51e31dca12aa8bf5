/*
 * Handles the declaration form's menu and navigator actions. It opens a saved declaration XML to
 * prepare a correction, sets per-item correction or cancellation flags, and blocks deleting items
 * while correcting. It also stores identification data as defaults in the settings XML, exports
 * and imports goods rows as semicolon-separated text, validates before sending, and resets the
 * form for a new declaration. The handlers share the korekta mode flag, the current file name
 * nazwa_pliku, the HasChanges flag and the Towary list that is shown through bindingSource. The
 * open and new actions first offer to save unsaved work and go on only after a Yes with a
 * successful save or a No. Every path that rebuilds Towary then refreshes the bindings and calls
 * wczytaj.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace istat
{
    public partial class DeklF : Form
    {
        /// <summary>
        /// Loads a declaration file and puts the form into correction mode. It first offers to save
        /// pending work. It then checks the file's namespace, refuses a file that is itself a
        /// correction and a file with no goods items, copies the header and party data into the
        /// controls, and rebuilds Towary from the goods nodes. Finally it locks the declaration
        /// kind to correction.
        /// </summary>
        private void otwórzDoKorektyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Takes focus away from whichever edit control had it before any dialog opens; the
            // other menu handlers in this file begin the same way.
            Tab.Focus();

            DialogResult odpowiedz;
            bool zapisano = true;
            string ktory_plik;
            // Builds the optional file-name suffix for the save prompt, e.g. nazwa_pliku "a.xml"
            // gives "Save changes in file a.xml?", and an empty name gives just "Save changes?".
            if (nazwa_pliku != "")
                if (IsPolish)
                    ktory_plik = " w pliku " + nazwa_pliku;
                else
                    ktory_plik = " in file " + nazwa_pliku;
            else
                ktory_plik = "";

            // With nothing unsaved, the answer is treated as No, so the code goes straight to the
            // open dialog without asking.
            if (!HasChanges) odpowiedz = DialogResult.No;
            else
            {
                if (IsPolish)
                    odpowiedz = MessageBox.Show("Czy zapisać zmiany" + ktory_plik + "?", "ist@t 2", MessageBoxButtons.YesNoCancel,
                                               MessageBoxIcon.Question);
                else
                    odpowiedz = MessageBox.Show("Save changes" + ktory_plik + "?", "ist@t 2", MessageBoxButtons.YesNoCancel,
                                              MessageBoxIcon.Question);
            }

            // The save routine depends on the mode: SaveDeclaration(false) for an ordinary
            // declaration, zapisz_IST for a correction. Its bool result decides whether the open
            // continues.
            if (odpowiedz == DialogResult.Yes)
                if (!korekta) zapisano = SaveDeclaration(false);
                else zapisano = zapisz_IST();
            // Continues only on No, or on Yes when the save succeeded. Cancel, or a save that
            // returns false, leaves the form unchanged. The non-short-circuit operators act on
            // plain bools here, so the result is the same as with || and &&.
            if ((odpowiedz == DialogResult.No | odpowiedz == DialogResult.Yes) & (zapisano))
            {
                // Makes inidir the process's current directory and starts the file dialog in its
                // Deklaracje subfolder.
                Directory.SetCurrentDirectory(inidir);
                otworzIstDlg.InitialDirectory = inidir + "/Deklaracje";


                if (otworzIstDlg.ShowDialog() == DialogResult.OK)
                {
                    XmlDocument xml = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities referenced
                    // by the file.
                    xml.XmlResolver = null;
                    // Any exception in this block ends up in the outer catch, which reports an
                    // invalid XML file. That includes a missing required attribute such as
                    // NrWlasny, Rok, NazwiskoImie, KrajPrzeznaczeniaWysylki or KodTowarowy, and a
                    // failed number parse. Controls assigned before the failing statement keep
                    // their new values.
                    try
                    {
                        xml.Load(otworzIstDlg.FileName);
                        int liczba_towarow = 0;

                        // Counts goods items as the children of the root's first element that are
                        // not one of the three party nodes. E.g. PodmiotZobowiazany, Zglaszajacy,
                        // three item nodes and Wypelniajacy give 3.
                        foreach (XmlNode tn in xml.DocumentElement.ChildNodes[0].ChildNodes)
                        {
                            if (tn.Name != "PodmiotZobowiazany" & tn.Name != "Zglaszajacy" & tn.Name != "Wypelniajacy") liczba_towarow++;
                        }

                        // Reads the namespace from xmlns:ist and then from xmlns. A missing
                        // attribute makes the indexer return null, and the resulting exception is
                        // swallowed. When both exist, xmlns wins because it is read second.
                        string nspace = "";
                        try
                        {
                            nspace = xml.DocumentElement.Attributes["xmlns:ist"].Value;
                        }
                        catch (Exception)
                        {
                        }

                        // A plain default namespace overrides the prefixed one read just above.
                        try
                        {
                            nspace = xml.DocumentElement.Attributes["xmlns"].Value;
                        }
                        catch (Exception)
                        {
                        }

                        // Only the two accepted namespace values lead on. Then a header whose
                        // Rodzaj is "P" gets the message that a correction cannot be corrected,
                        // and a file with zero goods items gets the message about nil
                        // declarations.
                        if (nspace == "http://www.krakow.uc.gov.pl/Intrastat/IST-XML/xsd/ISTw1r1.xsd" | nspace == "http://www.mf.gov.pl/xsd/Intrastat/IST.xsd")
                            //korekta korekty
                            if (xml.DocumentElement.ChildNodes[0].Attributes["Rodzaj"].Value != "P")
                                if (liczba_towarow != 0)
                                {
                                    // The root Email attribute is optional; without it the email
                                    // box keeps its previous text.
                                    try
                                    {
                                        email.Text = xml.DocumentElement.Attributes["Email"].Value;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // The header's NrWlasny is required here; a missing one goes
                                    // to the outer catch.
                                    ownNumberText.Text = xml.DocumentElement.ChildNodes[0].Attributes["NrWlasny"].Value;
                                    // The office code is not read from the file; it is always set
                                    // to the fixed value "420000", as the new-declaration handler
                                    // also does.
                                    OfficeCode.Text = "420000";

                                    // Typ "P" or "W" selects the matching radio button; any other
                                    // value leaves the earlier choice as it was.
                                    if (xml.DocumentElement.ChildNodes[0].Attributes["Typ"].Value == "P") typDekl_P.Checked = true;
                                    if (xml.DocumentElement.ChildNodes[0].Attributes["Typ"].Value == "W") typDekl_W.Checked = true;

                                    // short.Parse throws on non-numeric text, and the numeric
                                    // control throws when the value is outside its range; both
                                    // cases reach the outer catch.
                                    PeriodYear.Value = short.Parse(xml.DocumentElement.ChildNodes[0].Attributes["Rok"].Value);
                                    // Lowers the month control's minimum first so that a month
                                    // value of 0 from the file can be assigned without a range
                                    // exception.
                                    PeriodMonth.Minimum = 0;
                                    PeriodMonth.Value = short.Parse(xml.DocumentElement.ChildNodes[0].Attributes["Miesiac"].Value);
                                    DeclarationNumber.Text = xml.DocumentElement.ChildNodes[0].Attributes["Numer"].Value;
                                    DeclarationVersion.Text = xml.DocumentElement.ChildNodes[0].Attributes["Wersja"].Value;
                                    Miejscowosc.Text = xml.DocumentElement.ChildNodes[0].Attributes["Miejscowosc"].Value;
                                    Data.Text = xml.DocumentElement.ChildNodes[0].Attributes["Data"].Value;

                                    // The header's first child is read as the obliged party
                                    // without checking its name; all five of these attributes are
                                    // required.
                                    ObligedPartyName.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Nazwa"].Value;
                                    ObligedPartyStreet.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["UlicaNumer"].Value;
                                    ObligedPartyPostalCode.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["KodPocztowy"].Value;
                                    ObligedPartyCity.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Miejscowosc"].Value;
                                    ObligedPartyTaxId.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Nip"].Value;
                                    // Regon is optional: a missing attribute or an empty value
                                    // both leave the regonZ box checked.
                                    try
                                    {
                                        ObligedPartyRegon.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Regon"].Value;
                                        regonZ.Checked = ObligedPartyRegon.Text == "";
                                    }
                                    catch (Exception)
                                    {
                                        regonZ.Checked = true;
                                    }

                                    // The second child is read as the representative without
                                    // checking its name. The whole block is optional, so if that
                                    // node lacks an attribute, the remaining representative fields
                                    // keep their previous text.
                                    try
                                    {
                                        RepresentativeName.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Nazwa"].Value;
                                        RepresentativeStreet.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["UlicaNumer"].Value;
                                        RepresentativePostalCode.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["KodPocztowy"].Value;
                                        RepresentativeCity.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Miejscowosc"].Value;
                                        RepresentativeTaxId.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Nip"].Value;
                                        // An inner catch so that a missing representative Regon
                                        // only checks regonP and does not skip the fields already
                                        // read.
                                        try
                                        {
                                            RepresentativeRegon.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Regon"].Value;
                                            regonP.Checked = RepresentativeRegon.Text == "";
                                        }
                                        catch (Exception)
                                        {
                                            regonP.Checked = true;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    // The last child of the header is read as the contact person.
                                    // NazwiskoImie is required, and the phone, fax, email and
                                    // registration number below are each optional on their own.
                                    ContactName.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[xml.DocumentElement.ChildNodes[0].ChildNodes.Count - 1].Attributes["NazwiskoImie"].Value;
                                    try
                                    {
                                        ContactPhone.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[xml.DocumentElement.ChildNodes[0].ChildNodes.Count - 1].Attributes["Telefon"].Value;
                                    }
                                    catch (Exception)
                                    { }
                                    try
                                    {
                                        ContactFax.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[xml.DocumentElement.ChildNodes[0].ChildNodes.Count - 1].Attributes["Faks"].Value;
                                    }
                                    catch (Exception)
                                    { }
                                    try
                                    {
                                        ContactEmail.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[xml.DocumentElement.ChildNodes[0].ChildNodes.Count - 1].Attributes["Email"].Value;
                                    }
                                    catch (Exception)
                                    { }
                                    try
                                    {
                                        ContactRegistrationNumber.Text = xml.DocumentElement.ChildNodes[0].ChildNodes[xml.DocumentElement.ChildNodes[0].ChildNodes.Count - 1].Attributes["NrWpisu"].Value;
                                    }
                                    catch (Exception)
                                    { }

                                    // Empties the goods list and refreshes the bindings before
                                    // refilling, with the goods tab selected while items are
                                    // added.
                                    Towary.Clear();
                                    bindingSource.ResetBindings(true);
                                    Tab.SelectedIndex = 1;

                                    // Uses the same name filter as the counting loop, so every
                                    // node counted there becomes one Towar.
                                    foreach (XmlNode tn in xml.DocumentElement.ChildNodes[0].ChildNodes)
                                    {
                                        if (tn.Name != "PodmiotZobowiazany" & tn.Name != "Zglaszajacy" & tn.Name != "Wypelniajacy")
                                        {
                                            Towar t = new Towar();

                                            // p10 nie musi istnieć - uwaga patrz pdf instrukcja nowego IST
                                            // http://sww.mf.gov.pl/wyswietlanie-dokumentu/intrastat-2018/formularz-ist
                                            try
                                            {
                                                t.Column10 = tn.Attributes["OpisTowaru"].Value;
                                            }
                                            catch (Exception)
                                            { }

                                            // The destination/dispatch country is required; a
                                            // goods node without it aborts the whole load through
                                            // the outer catch.
                                            t.Column11 = tn.Attributes["KrajPrzeznaczeniaWysylki"].Value;

                                            try
                                            {
                                                t.Column12 = tn.Attributes["WarunkiDostawy"].Value;
                                            }
                                            catch (Exception)
                                            { }

                                            try
                                            {
                                                t.Column13 = tn.Attributes["RodzajTransakcji"].Value;
                                            }
                                            catch (Exception)
                                            { }

                                            // The commodity code is the other required item
                                            // attribute. The remaining ones are each optional, and
                                            // a missing one leaves that column at the Towar
                                            // default.
                                            t.Column14 = tn.Attributes["KodTowarowy"].Value;

                                            try
                                            {
                                                t.Column15 = tn.Attributes["RodzajTransportu"].Value;
                                            }
                                            catch (Exception)
                                            { }

                                            try
                                            {
                                                t.Column16 = tn.Attributes["KrajPochodzenia"].Value;
                                            }
                                            catch (Exception)
                                            { }

                                            try
                                            {
                                                t.Column17 = tn.Attributes["MasaNetto"].Value;
                                            }
                                            catch (Exception)
                                            { }

                                            try
                                            {
                                                t.Column18 = tn.Attributes["IloscUzupelniajacaJm"].Value;
                                            }
                                            catch (Exception)
                                            { }

                                            try
                                            {
                                                t.Column19 = tn.Attributes["WartoscFaktury"].Value;
                                            }
                                            catch (Exception)
                                            { }

                                            try
                                            {
                                                t.Column20 = tn.Attributes["WartoscStatystyczna"].Value;
                                            }
                                            catch (Exception)
                                            { }
                                            //Contrahent
                                            try
                                            {
                                                // The contractor id goes into Column22; Column21 is
                                                // not filled from the file.
                                                t.Column22 = tn.Attributes["IdKontrahenta"].Value;
                                            }
                                            catch (Exception)
                                            { }

                                            // Marks the item as loaded from an existing
                                            // declaration, not newly typed.
                                            t.IsNew = false;
                                            Towary.Add(t);
                                        }
                                    }
                                    // Shows the correction options group and hides the notes
                                    // controls, the reverse of what the import and new handlers
                                    // do.
                                    gbKorekta.Visible = true;
                                    gbKorekta.Enabled = true;
                                    lbNotatki.Visible = false;
                                    rbNotatki.Visible = false;

                                    // Returns to the first tab and refreshes the bindings now that
                                    // Towary holds the loaded items.
                                    Tab.SelectedIndex = 0;
                                    bindingSource.ResetBindings(true);

                                    // Setting korekta makes later save prompts use zapisz_IST and
                                    // the delete button refuse removals. Clearing nazwa_pliku
                                    // means later prompts name no file.
                                    korekta = true;
                                    nazwa_pliku = "";
                                    // Fixes the declaration kind to correction, disables the other
                                    // two kinds and lets the user edit the version number.
                                    KindCorrection.Checked = true;
                                    KindOriginal.Enabled = false;
                                    KindReplacement.Enabled = false;
                                    DeclarationVersion.Enabled = true;

                                    // A correction cannot be a zero declaration, so the option is
                                    // cleared and locked.
                                    zerowa.Checked = false;
                                    zerowa.Enabled = false;

                                    if (IsPolish)
                                        Tab.TabPages[1].Text = "Towary - korekta zgłoszenia";
                                    else Tab.TabPages[1].Text = "Goods - correction of decralation";

                                    // The third tab only gets the caption "-" in correction mode.
                                    Tab.TabPages[2].Text = "-";

                                    // wczytaj runs first and HasChanges is cleared after it, so
                                    // any change marking made while the loaded data is redrawn
                                    // does not count as unsaved work.
                                    wczytaj();
                                    HasChanges = false;
                                    aktualizujNrWlasny();
                                }
                                else
                                {
                                    // Reached when the header is not a correction but has no goods
                                    // items, i.e. the item count is 0.
                                    if (IsPolish)
                                        MessageBox.Show("Nie można korygować zgłoaszenia 'zerowego' (bez pozycji towarowych). Aby skorygować takie zgłoszenie należy utworzyć nowe zgłoszenie wybierając Plik -> Nowy, a w polu 2 zaznaczyć Zamiana zgłoszenia");
                                    else
                                        MessageBox.Show("Can not correct decraration without any goods item. To correct nil decralation - make a new one from menu: File -> New, and in the field number 2 chose 'Replacement'");
                                }
                            else
                            {
                                // Reached when the file's header Rodzaj is "P".
                                if (IsPolish)
                                    MessageBox.Show("Nie można korygować korekty zgłoszenia. Korektę należy zawsze robić do zgłoszenia pierwotnego lub zamiany zgłoszenia.");
                                else
                                    MessageBox.Show("Can not correct the correction of declaration. Correction of declaration is allowed only from first declaration or replace declaration.");
                            }
                        else
                        {
                            // Reached when neither accepted namespace value was found, including
                            // when both namespace attributes were missing and nspace stayed empty.
                            if (IsPolish)
                                MessageBox.Show("Plik nie jest plikiem zgłoszenia Intrastat.");
                            else
                                MessageBox.Show("The file is not a Intrastat declaration.");
                        }
                    }
                    catch (Exception)
                    {
                        // Catches load and parse failures along with any missing required
                        // attribute above. It also clears the remembered file name.
                        if (IsPolish)
                            MessageBox.Show("Nieprawidłowy plik XML!");
                        else
                            MessageBox.Show("Invalid XML file!");
                        nazwa_pliku = "";
                    }
                }
            }
        }


        /// <summary>
        /// Makes the correction and cancellation boxes exclusive. Example: with cancellation
        /// checked, checking correction unchecks cancellation. That fires
        /// anulowanieCb_CheckedChanged, which sees correction checked but cancellation now
        /// unchecked, changes nothing more, and stores anulowanie false. Control then returns here
        /// to store korekta true.
        /// </summary>
        private void korektaCb_CheckedChanged(object sender, EventArgs e)
        {
            if (anulowanieCb.Checked & korektaCb.Checked) anulowanieCb.Checked = !korektaCb.Checked;
            // Stores the flag on the item at the binding source's current position, then redraws
            // through wczytaj and marks the declaration as changed.
            Towary[bindingSource.Position].korekta = korektaCb.Checked;
            wczytaj();
            HasChanges = true;
        }

        /// <summary>
        /// Mirror of korektaCb_CheckedChanged: checking cancellation unchecks correction, and each
        /// box's handler stores its own flag on the current item.
        /// </summary>
        private void anulowanieCb_CheckedChanged(object sender, EventArgs e)
        {
            if (korektaCb.Checked & anulowanieCb.Checked) korektaCb.Checked = !anulowanieCb.Checked;
            Towary[bindingSource.Position].anulowanie = anulowanieCb.Checked;
            wczytaj();
            HasChanges = true;
        }

        /// <summary>
        /// Always cancels the event after explaining that items are cancelled with a flag, not
        /// deleted. The delete button also calls it directly.
        /// </summary>
        private void BN_Validating(object sender, CancelEventArgs e)
        {
            if (IsPolish)
                MessageBox.Show("Pozycja towarowa nie może być usunięta z listy, jeśli chcesz anulować pozycję zaznacz opcję \"Anulowanie pozycji\"");
            else
                MessageBox.Show("The goods item can not be deleted from list, if You want cancel an item chose option \"Cancelation of this item\"");
            e.Cancel = true;
        }

        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            // In correction mode the delete is refused through BN_Validating with a new, discarded
            // CancelEventArgs. Otherwise the current row is removed, but only when the list is not
            // empty, since RemoveCurrent throws on an empty binding source.
            if (korekta) BN_Validating(sender, new CancelEventArgs());
            else if (bindingSource.Count != 0) bindingSource.RemoveCurrent();
        }

        /// <summary>
        /// Shows the about form modally.
        /// </summary>
        private void oProgramieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oprogramieF o = new oprogramieF();
            o.ShowDialog();
        }

        /// <summary>
        /// Copies the identification tab into ustawienia.xml as defaults after a Yes. A load
        /// failure is swallowed and leaves a document with no root element. The namespace check
        /// below then throws, the "invalid settings" message appears, and the method returns
        /// without saving.
        /// </summary>
        private void zapisz_ustawienia(object sender, EventArgs e)
        {
            // to oddaje focus kontrolce Tab - dla Enter - które 'przechwytuje' zatwierdzenie do ustawień
            Tab.Focus();

            DialogResult odpowiedz;
            if (IsPolish)
                odpowiedz = MessageBox.Show("Czy ustawić dane z zakładki \"Dane identyfikacyjne\" jako domyślne?", "Ist@t 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            else
                odpowiedz = MessageBox.Show("Set data from tab \"Identification data\" as default data?", "Ist@t 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (odpowiedz == DialogResult.Yes)
            {
                Directory.SetCurrentDirectory(inidir);
                XmlDocument ustawienia = new XmlDocument();
                ustawienia.XmlResolver = null;
                try
                {
                    // Loads from the same folder that was just made the current directory.
                    ustawienia.Load(inidir + "/ustawienia.xml");
                }
                catch (Exception)
                { }
                try
                {
                    // Only a settings file with the expected default namespace is updated; any
                    // other file gets the invalid-settings message and is not written.
                    if (ustawienia.DocumentElement.Attributes["xmlns"].Value ==
                        "http://www.dorvatec.pl/Intrastat/ustawienia/xsd/ustawienia.xsd")
                    {
                        // XmlAttributeCollection.Append replaces an existing attribute of the same
                        // name, so this also works when Jezyk is already there. The next statement
                        // sets the value again either way.
                        try
                        {
                            XmlAttribute atr = ustawienia.CreateAttribute("Jezyk");
                            if (IsPolish)
                                atr.Value = "PL";
                            else atr.Value = "ENG";
                            ustawienia.DocumentElement.Attributes.Append(atr);
                        }
                        catch (Exception)
                        { }

                        ustawienia.DocumentElement.Attributes["Jezyk"].Value = IsPolish ? "PL" : "ENG";

                        // Uses the same node layout as a declaration: the root's first child, its
                        // first child for the obliged party, its second for the representative and
                        // its last for the contact. Every attribute written here must already
                        // exist; a missing one throws, which leads to the invalid-settings message
                        // with nothing saved.
                        ustawienia.DocumentElement.Attributes["Email"].Value = email.Text;
                        ustawienia.DocumentElement.ChildNodes[0].Attributes["Miejscowosc"].Value = Miejscowosc.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Nazwa"].Value = ObligedPartyName.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["UlicaNumer"].Value = ObligedPartyStreet.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["KodPocztowy"].Value = ObligedPartyPostalCode.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Miejscowosc"].Value = ObligedPartyCity.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Nip"].Value = ObligedPartyTaxId.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Regon"].Value = ObligedPartyRegon.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Nazwa"].Value = RepresentativeName.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["UlicaNumer"].Value = RepresentativeStreet.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["KodPocztowy"].Value = RepresentativePostalCode.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Miejscowosc"].Value = RepresentativeCity.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Nip"].Value = RepresentativeTaxId.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Regon"].Value = RepresentativeRegon.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[ustawienia.DocumentElement.ChildNodes[0].ChildNodes.Count - 1].Attributes["NazwiskoImie"].Value = ContactName.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[ustawienia.DocumentElement.ChildNodes[0].ChildNodes.Count - 1].Attributes["Telefon"].Value = ContactPhone.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[ustawienia.DocumentElement.ChildNodes[0].ChildNodes.Count - 1].Attributes["Faks"].Value = ContactFax.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[ustawienia.DocumentElement.ChildNodes[0].ChildNodes.Count - 1].Attributes["Email"].Value = ContactEmail.Text;
                        ustawienia.DocumentElement.ChildNodes[0].ChildNodes[ustawienia.DocumentElement.ChildNodes[0].ChildNodes.Count - 1].Attributes["NrWpisu"].Value = ContactRegistrationNumber.Text;
                    }
                    else
                    {
                        if (IsPolish)
                            MessageBox.Show("Zły plik ustawień");
                        else
                            MessageBox.Show("Invalid setiings file");
                        return;
                    }
                }
                catch (Exception)
                {
                    if (IsPolish)
                        MessageBox.Show("Zły plik ustawień");
                    else
                        MessageBox.Show("Invalid setiings file");
                    return;
                }
                // Reached only when every assignment succeeded; it overwrites the settings file in
                // place.
                ustawienia.Save(inidir + "/ustawienia.xml");
            }
        }

        /// <summary>
        /// Writes each goods item as one line of twelve semicolon-separated fields, Column10 to
        /// Column20 and then Column22. The order matches what the importer reads, with no header
        /// row. Values are written as they are, so a ';' inside a value splits it into two fields
        /// when the file is read back.
        /// </summary>
        private void eksportujDaneTowarówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tab.Focus();
            if (saveCSVDlg.ShowDialog() == DialogResult.OK)
            {
                // Opens with append false, which overwrites an existing file. Encoding.UTF8 makes
                // the writer emit a byte order mark.
                StreamWriter plik_csv = new StreamWriter(saveCSVDlg.FileName, false, Encoding.UTF8);
                foreach (Towar t in Towary)
                {
                    plik_csv.WriteLine(t.Column10 + ';' + t.Column11 + ';' + t.Column12 + ';' + t.Column13 + ';' + t.Column14 + ';' + t.Column15 + ';' + t.Column16 + ';' + t.Column17 + ';' + t.Column18 + ';' + t.Column19 + ';' + t.Column20 + ';' + t.Column22);
                }
                plik_csv.Close();
            }
        }

        /// <summary>
        /// Replaces all goods items with rows from a delimited text file. After a confirmation and
        /// a file choice, an import wizard supplies the text encoding and whether there is a header
        /// row. Each row is split field by field, dictionary codes are checked, decimal points
        /// become commas, and the problems found are listed in a separate window.
        /// </summary>
        private void importujDaneTowarówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult odpowiedz;
            if (IsPolish)
                odpowiedz = MessageBox.Show("Import spowoduje usunięcie obecnych pozycji i wczytanie nowych. Czy na pewno chcesz importować?", "ist@t 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            else
                odpowiedz = MessageBox.Show("Import will delete the current items and load new ones. Are you sure you want to import?", "ist@t 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (odpowiedz == DialogResult.Yes)
                if (openCSVDlg.ShowDialog() == DialogResult.OK)
                {
                    formKreatotImportu kreator = new formKreatotImportu();
                    kreator.Plik = openCSVDlg.FileName;
                    // Closing the wizard without OK returns before anything in the form has
                    // changed.
                    if (kreator.ShowDialog() != DialogResult.OK)
                        return;

                    // Puts the form back into ordinary non-correction mode, much as the
                    // new-declaration handler does. Header fields and nazwa_pliku are left as they
                    // are, and HasChanges is set because the items are replaced.
                    HasChanges = true;
                    Towary.Clear();
                    Tab.SelectedIndex = 0;
                    if (IsPolish)
                        Tab.TabPages[1].Text = "Towary - dane źródłowe";
                    else Tab.TabPages[1].Text = "Goods - source data";
                    if (IsPolish)
                        Tab.TabPages[2].Text = "Towary - zgłoszenie Intrastat";
                    else Tab.TabPages[2].Text = "Goods - Intrastat declaration";
                    korekta = false;
                    KindOriginal.Enabled = true;
                    KindReplacement.Enabled = true;
                    zapiszFV.Enabled = true;
                    zapiszJako.Enabled = true;
                    gbKorekta.Visible = false;
                    lbNotatki.Visible = true;
                    rbNotatki.Visible = true;

                    string linia;
                    int nr_linii = 0;

                    // Starts the bar at 1000 and doubles the maximum whenever the value reaches
                    // it, so files of unknown length keep the bar moving. At the end the value is
                    // set to the maximum.
                    progressBar.Maximum = 1000;
                    progressBar.Value = 0;
                    progressBar.Visible = true;

                    // Reads the file with the encoding the wizard returned, not with the UTF-8 the
                    // export writes.
                    Encoding enc = Encoding.GetEncoding(kreator.Kodowanie);

                    StreamReader plik_csv = new StreamReader(openCSVDlg.FileName, enc);
                    Bledy bledy = new Bledy();

                    // Whitespace-only lines are skipped without being counted, so the line numbers
                    // in error messages count only non-blank lines.
                    while ((linia = plik_csv.ReadLine()) != null)
                    {
                        if (linia.Trim() != "")
                        {
                            // With a header row, the first non-blank line is only counted. Data
                            // rows then start at number 2 in error messages, otherwise at 1.
                            if (kreator.maNaglowek & nr_linii == 0)
                            {
                                nr_linii++;
                            }
                            else
                            {
                                nr_linii++;
                                progressBar.PerformStep();
                                if (progressBar.Value == progressBar.Maximum) progressBar.Maximum = progressBar.Maximum * 2;
                                // Each field from P10 to P18 takes the text before the next ';',
                                // trimmed, and linia becomes the rest. With no ';' left, IndexOf
                                // returns -1 and Substring throws. That field then records an
                                // error and keeps the Towar default, and linia is not shortened,
                                // so every later field of P10 to P18 fails the same way. E.g.
                                // "a;b" sets Column10 "a", and P11 to P18 report errors.
                                Towar t = new Towar();
                                //P10
                                try
                                {
                                    t.Column10 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                    linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                    // The description is cut to its first 255 characters.
                                    if (t.Column10.Length > 255) t.Column10 = t.Column10.Substring(0, 255);
                                }
                                catch (Exception)
                                {
                                    bledy.Dodaj(nr_linii, "P10", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                }
                                //p11
                                try
                                {
                                    t.Column11 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                    linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                }
                                catch (Exception)
                                {
                                    bledy.Dodaj(nr_linii, "P11", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                }
                                //p12
                                try
                                {
                                    t.Column12 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                    linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                }
                                catch (Exception)
                                {
                                    bledy.Dodaj(nr_linii, "P12", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                }
                                //p13
                                try
                                {
                                    t.Column13 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                    linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                }
                                catch (Exception)
                                {
                                    bledy.Dodaj(nr_linii, "P13", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                }
                                //p14
                                try
                                {
                                    t.Column14 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                    linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                }
                                catch (Exception)
                                {
                                    bledy.Dodaj(nr_linii, "P14", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                }
                                //p15
                                try
                                {
                                    t.Column15 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                    linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                }
                                catch (Exception)
                                {
                                    bledy.Dodaj(nr_linii, "P15", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                }
                                //p16
                                try
                                {
                                    t.Column16 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                    linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                }
                                catch (Exception)
                                {
                                    bledy.Dodaj(nr_linii, "P16", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                }
                                //p17
                                try
                                {
                                    t.Column17 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                    linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                }
                                catch (Exception)
                                {
                                    bledy.Dodaj(nr_linii, "P17", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                }
                                //p18
                                try
                                {
                                    t.Column18 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                    linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                }
                                catch (Exception)
                                {
                                    bledy.Dodaj(nr_linii, "P18", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                }
                                // From P19 on, a field with no ';' after it is taken as the rest
                                // of the line. The fields after it are then skipped without
                                // errors. E.g. a remainder of "12.5" gives Column19 "12.5" and
                                // leaves Column20 and Column22 unset.
                                bool koniec_linii = false;
                                //p19
                                if (linia.Contains(";"))
                                {
                                    try
                                    {
                                        t.Column19 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                        linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                    }
                                    catch (Exception)
                                    {
                                        bledy.Dodaj(nr_linii, "P19", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                    }
                                }
                                else
                                {
                                    koniec_linii = true;
                                    try
                                    {
                                        t.Column19 = linia.TrimEnd().TrimStart();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                //p20
                                if (!koniec_linii)
                                    if (linia.Contains(";"))
                                    {
                                        try
                                        {
                                            t.Column20 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart();
                                            linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                        }
                                        catch (Exception)
                                        {
                                            bledy.Dodaj(nr_linii, "P20", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                        }
                                    }
                                    else
                                    {
                                        koniec_linii = true;
                                        try
                                        {
                                            t.Column20 = linia.TrimEnd().TrimStart();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                //p22
                                if (!koniec_linii)
                                    if (linia.Contains(";"))
                                    {
                                        try
                                        {
                                            // The contractor id is upper-cased and has all spaces
                                            // removed unless it equals "NATURAL PERSON". E.g. "pl
                                            // 123 456;" becomes "PL123456". When P22 is the last
                                            // field with no ';' after it, the value is only
                                            // trimmed.
                                            t.Column22 = linia.Substring(0, (linia.IndexOf(';'))).TrimEnd().TrimStart().ToUpper();
                                            linia = linia.Substring(linia.IndexOf(';') + 1, linia.Length - linia.IndexOf(';') - 1);
                                            if (t.Column22 != "NATURAL PERSON") t.Column22 = t.Column22.Replace(" ", "");
                                        }
                                        catch (Exception)
                                        {
                                            bledy.Dodaj(nr_linii, "P22", IsPolish ? "błąd wczytania pola" : "error reading of field");
                                        }
                                    }
                                    else
                                    {
                                        koniec_linii = true;
                                        try
                                        {
                                            t.Column22 = linia.TrimEnd().TrimStart();
                                        }
                                        catch (Exception)
                                        { }
                                    }

                                // A non-empty code that is not a key in its dictionary is reported
                                // and then cleared, so the row is still imported with that field
                                // blank. Empty codes are accepted without a report.
                                if (!countryDictionary.ContainsKey(t.Column11) & t.Column11 != "")
                                {
                                    bledy.Dodaj(nr_linii, "P11", IsPolish ? "wartość spoza słownika" : "value out of the dictionary");
                                    t.Column11 = "";
                                }
                                if (!incotermDictionary.ContainsKey(t.Column12) & t.Column12 != "")
                                {
                                    bledy.Dodaj(nr_linii, "P12", IsPolish ? "wartość spoza słownika" : "value out of the dictionary");
                                    t.Column12 = "";
                                }
                                if (!transactionTypeDictionary.ContainsKey(t.Column13) & t.Column13 != "")
                                {
                                    bledy.Dodaj(nr_linii, "P13", IsPolish ? "wartość spoza słownika" : "value out of the dictionary");
                                    t.Column13 = "";
                                }
                                if (!field15Dictionary.ContainsKey(t.Column15) & t.Column15 != "")
                                {
                                    bledy.Dodaj(nr_linii, "P15", IsPolish ? "wartość spoza słownika" : "value out of the dictionary");
                                    t.Column15 = "";
                                }
                                if (!originCountryDictionary.ContainsKey(t.Column16) & t.Column16 != "")
                                {
                                    bledy.Dodaj(nr_linii, "P16", IsPolish ? "wartość spoza słownika" : "value out of the dictionary");
                                    t.Column16 = "";
                                }
                                // Replaces decimal points with commas in mass, supplementary
                                // quantity, invoice value and statistical value, e.g. "12.5"
                                // becomes "12,5".
                                t.Column17 = t.Column17.Replace('.', ',');
                                t.Column18 = t.Column18.Replace('.', ',');
                                t.Column19 = t.Column19.Replace('.', ',');
                                t.Column20 = t.Column20.Replace('.', ',');
                                Towary.Add(t);
                            }
                        }
                    }
                    // Releases the wizard and the file, then fills the bar. Any collected errors
                    // appear in a non-modal window, while the rows read are kept in Towary.
                    kreator.Dispose();
                    plik_csv.Close();
                    progressBar.Value = progressBar.Maximum;
                    if (bledy.Count > 0)
                    {
                        BledyF pok_bled = new BledyF(bledy);
                        pok_bled.Show();
                    }
                    // Refreshes the bindings, opens the goods tab and redraws through wczytaj.
                    bindingSource.ResetBindings(true);
                    Tab.SelectedIndex = 1;
                    wczytaj();
                }
            // Hides the progress bar after the import and also when the first question was
            // answered No or the file dialog was cancelled; the wizard-cancel path returns before
            // this.
            progressBar.Visible = false;
        }

        /// <summary>
        /// Asks, in Polish only, whether to send. It then runs header validation and goods
        /// validation and combines their errors. Any error opens the non-modal error list; with
        /// none, the timer is started.
        /// </summary>
        private void wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tab.Focus();
            if (MessageBox.Show("Wysłać zgłoszenie do systemu elektronicznego Administracji Celnej?", "ist@t 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Bledy bledy = ValidateHeader();
                bledy.AddRange(ValidateGoods(Towary));
                if (bledy.Count > 0)
                {
                    BledyF pok_bled = new BledyF(bledy);
                    pok_bled.Show();
                }
                else
                {
                    timer1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Disables the timer before showing the message, so each send that passes validation
        /// produces exactly one tick and one connection error message.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            MessageBox.Show("Błąd połączenia z Podststemem Wymiany Komunikatów Administarcji Celnej");
        }

        /// <summary>
        /// Starts a blank declaration after the same save prompt and conditions as the open
        /// handler. It clears the goods list, the captions and the header fields, returns to
        /// ordinary mode, and loads the default identification data from the settings file.
        /// </summary>
        private void nowyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult odpowiedz;
            bool zapisano = true;
            string ktory_plik;
            if (nazwa_pliku != "")
                if (IsPolish)
                    ktory_plik = " w pliku " + nazwa_pliku;
                else
                    ktory_plik = " in file " + nazwa_pliku;
            else
                ktory_plik = "";

            if (!HasChanges) odpowiedz = DialogResult.No;
            else
                if (IsPolish)
                odpowiedz = MessageBox.Show("Czy zapisać zmiany" + ktory_plik + "?", "ist@t 2", MessageBoxButtons.YesNoCancel,
                                               MessageBoxIcon.Question);
            else
                    odpowiedz = MessageBox.Show("Save changes" + ktory_plik + "?", "ist@t 2", MessageBoxButtons.YesNoCancel,
                                              MessageBoxIcon.Question);
            if (odpowiedz == DialogResult.Yes)
                if (!korekta) zapisano = SaveDeclaration(false);
                else zapisano = zapisz_IST();
            if ((odpowiedz == DialogResult.No | odpowiedz == DialogResult.Yes) & (zapisano))
            {
                // Forgets the file name, so the next save prompt names no file.
                nazwa_pliku = "";
                Towary.Clear();
                Tab.SelectedIndex = 0;
                if (IsPolish)
                    Tab.TabPages[1].Text = "Towary - dane źródłowe";
                else Tab.TabPages[1].Text = "Goods - source data";
                if (IsPolish)
                    Tab.TabPages[2].Text = "Towary - zgłoszenie Intrastat";
                else Tab.TabPages[2].Text = "Goods - Intrastat declaration";

                bindingSource.ResetBindings(true);

                gbKorekta.Visible = false;
                rbNotatki.Visible = true;
                lbNotatki.Visible = true;
                // Re-enables the kinds and save commands that correction mode or other handlers
                // may have switched off, and hides the correction group.
                KindOriginal.Enabled = true;
                KindReplacement.Enabled = true;
                zapiszFV.Enabled = true;
                zapiszJako.Enabled = true;

                email.Text = "";
                ownNumberText.Text = "";
                // Same fixed office code as the open handler.
                OfficeCode.Text = "420000";
                KindOriginal.Checked = true;

                korekta = false;
                zerowa.Checked = false;
                zerowa.Enabled = true;

                // Sets a fixed year first; if the current year is outside the control's range, the
                // assignment in the try throws and 2010 stays.
                PeriodYear.Value = 2010;
                try
                {
                    PeriodYear.Value = DateTime.Now.Year;
                }
                catch (Exception)
                {
                }
                // Lowers the minimum before assigning 0, the same step the open handler takes.
                PeriodMonth.Minimum = 0;
                PeriodMonth.Value = 0;
                DeclarationNumber.Text = "";
                DeclarationVersion.Text = "1";
                Miejscowosc.Text = "";
                Data.Text = "";
                ContactName.Text = "";
                ContactPhone.Text = "";
                ContactFax.Text = "";
                ContactEmail.Text = "";
                ContactRegistrationNumber.Text = "";
                // Loads the defaults after the fields are cleared so they can fill them, and
                // updates the own number. HasChanges is cleared last, so those fills are not taken
                // as unsaved work.
                wczytaj_ustawienia();
                aktualizujNrWlasny();
                HasChanges = false;
            }
        }
    }
}
