/*
 * Builds, optionally signs and saves an Intrastat declaration as XML, and loads a source-data XML
 * file back into the form. zapisz_IST produces the declaration document from the goods list. When
 * the signing menu option is on, it adds an enveloped XML signature with XAdES signed properties
 * built by AddXAdESProperties, then asks for a file name. otworzFV_Click offers to save pending
 * changes, checks the root namespace of the chosen file, and fills the header fields, the parties
 * (via wczytaj_podmioty) and Towary from the file's attributes. The radio-button handlers keep the
 * declaration kind, the dekl flag, the version field and HasChanges in step.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using System.Numerics;
using System.Globalization;

namespace istat
{
    public partial class DeklF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reopens the same key container through a CSP of provider type 24, the CryptoAPI RSA/AES
        /// type, which can sign with SHA-256. UseExistingKey means the container must already hold
        /// the key; no new key is generated.
        /// </summary>
        private static RSACryptoServiceProvider UpgradeCsp(RSACryptoServiceProvider currentKey)
        {
            CspKeyContainerInfo containerInfo = currentKey.CspKeyContainerInfo;
            CspParameters parameters = new CspParameters(24);
            parameters.KeyContainerName = containerInfo.KeyContainerName;
            parameters.KeyNumber = (int)containerInfo.KeyNumber;
            parameters.Flags = CspProviderFlags.UseExistingKey;

            // The container's store is kept: a key in the machine store must be opened with the
            // machine-store flag or it will not be found.
            if (containerInfo.MachineKeyStore)
                parameters.Flags |= CspProviderFlags.UseMachineKeyStore;

            // The provider name is copied only when the container already uses type 24. Otherwise
            // the default provider of that type is used, so the name does not clash with the
            // requested type.
            if (containerInfo.ProviderType == 24)
                parameters.ProviderName = containerInfo.ProviderName;

            return new RSACryptoServiceProvider(parameters);
        }

        /// <summary>
        /// Converts the certificate's hexadecimal serial string to decimal, e.g. "0A1B" gives
        /// "2587", because X509SerialNumber holds the number in decimal. If the text does not parse
        /// as hex, it is returned unchanged.
        /// </summary>
        private static string ToDecimalString(string serialNumber)
        {
            BigInteger number;
            if (BigInteger.TryParse(serialNumber, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);

            return serialNumber;
        }

        /// <summary>
        /// Depth-first, pre-order search over every node in the list and all its descendants.
        /// Returns the first element whose attribute equals the value by ordinal comparison. An
        /// empty list or no match gives null.
        /// </summary>
        public static XmlElement FindNodeWithAttributeValueIn(XmlNodeList nodeList, string attributeName, string value)
        {
            if (nodeList.Count == 0)
                return null;

            foreach (XmlNode node in nodeList)
            {
                XmlElement found = FindNodeWithAttributeValueIn(node, attributeName, value);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Checks the node itself first, then recurses into its children. A match is cast to
        /// XmlElement, which holds because only element nodes yield a non-null attribute collection
        /// here.
        /// </summary>
        private static XmlElement FindNodeWithAttributeValueIn(XmlNode node, string attributeName, string value)
        {
            string attributeValue = GetAttributeValueInNodeOrNull(node, attributeName);
            if (attributeValue != null && attributeValue.Equals(value))
                return (XmlElement)node;

            return FindNodeWithAttributeValueIn(node.ChildNodes, attributeName, value);
        }

        /// <summary>
        /// Non-element nodes such as text have no attribute collection, and a missing attribute
        /// gives null, so both cases return null.
        /// </summary>
        private static string GetAttributeValueInNodeOrNull(XmlNode node, string attributeName)
        {
            XmlAttributeCollection attributes = node.Attributes;
            if (attributes != null)
            {
                XmlAttribute attribute = attributes[attributeName];
                if (attribute != null)
                    return attribute.Value;
            }
            return null;
        }

        /// <summary>
        /// Adds a second signature reference to the signed-properties element and attaches the
        /// QualifyingProperties block inside a ds:Object. The signature then covers the signing
        /// time and the certificate identity. It must run before ComputeSignature so that reference
        /// is digested and signed.
        /// </summary>
        private static void AddXAdESProperties(XmlDocument document, XadesSignedXml xadesSignedXml, X509Certificate2 signingCertificate)
        {
            const string XadesNamespace = "http://uri.etsi.org/01903/v1.3.2#";
            const string DsigNamespace = "http://www.w3.org/2000/09/xmldsig#";
            const string Sha256Method = "http://www.w3.org/2001/04/xmlenc#sha256";

            Reference propertiesReference = new Reference();
            // SignedPropertiesId serves both as the Id value below and, with a leading '#', as
            // this reference URI. Changing one without the other breaks the digest lookup.
            propertiesReference.Uri = "#" + SignedPropertiesId;
            propertiesReference.Type = "http://uri.etsi.org/01903#SignedProperties";
            propertiesReference.DigestMethod = Sha256Method;
            xadesSignedXml.AddReference(propertiesReference);

            XmlElement objectElement = document.CreateElement("Object", DsigNamespace);
            XmlElement qualifyingProperties = document.CreateElement("xades", "QualifyingProperties", XadesNamespace);
            qualifyingProperties.SetAttribute("Target", "#Signature");
            objectElement.AppendChild(qualifyingProperties);

            XmlElement signedProperties = document.CreateElement("xades", SignedPropertiesId, XadesNamespace);
            signedProperties.SetAttribute("Id", SignedPropertiesId);
            qualifyingProperties.AppendChild(signedProperties);

            XmlElement signedSignatureProperties = document.CreateElement("xades", "SignedSignatureProperties", XadesNamespace);
            signedProperties.AppendChild(signedSignatureProperties);

            XmlElement signingTime = document.CreateElement("xades", "SigningTime", XadesNamespace);
            // The UTC time formatted as "s" has no zone designator, so "Z" is appended to mark it
            // as UTC.
            signingTime.InnerText = DateTime.UtcNow.ToString("s") + "Z";
            signedSignatureProperties.AppendChild(signingTime);

            XmlElement signingCertificateElement = document.CreateElement("xades", "SigningCertificate", XadesNamespace);
            signedSignatureProperties.AppendChild(signingCertificateElement);

            XmlElement certElement = document.CreateElement("xades", "Cert", XadesNamespace);
            signingCertificateElement.AppendChild(certElement);

            XmlElement certDigest = document.CreateElement("xades", "CertDigest", XadesNamespace);
            certElement.AppendChild(certDigest);

            XmlElement digestMethod = document.CreateElement("ds:DigestMethod", DsigNamespace);
            XmlAttribute algorithm = document.CreateAttribute("Algorithm");
            algorithm.InnerText = Sha256Method;
            digestMethod.Attributes.Append(algorithm);
            certDigest.AppendChild(digestMethod);

            XmlElement digestValue = document.CreateElement("ds:DigestValue", DsigNamespace);
            // CertDigest is the SHA-256 hash of the certificate's DER bytes, Base64-encoded,
            // matching the SHA-256 algorithm declared just above.
            using (SHA256 sha256 = SHA256.Create())
            {
                digestValue.InnerText = Convert.ToBase64String(sha256.ComputeHash(signingCertificate.GetRawCertData()));
            }
            certDigest.AppendChild(digestValue);

            XmlElement issuerSerial = document.CreateElement("xades", "IssuerSerial", XadesNamespace);
            certElement.AppendChild(issuerSerial);

            XmlElement issuerName = document.CreateElement("ds:X509IssuerName", DsigNamespace);
            issuerName.InnerText = signingCertificate.Issuer;
            issuerSerial.AppendChild(issuerName);

            XmlElement serialNumber = document.CreateElement("ds:X509SerialNumber", DsigNamespace);
            serialNumber.InnerText = ToDecimalString(signingCertificate.SerialNumber);
            issuerSerial.AppendChild(serialNumber);

            System.Security.Cryptography.Xml.DataObject dataObject = new System.Security.Cryptography.Xml.DataObject();
            // SelectNodes(".") wraps the QualifyingProperties element itself in a node list, which
            // is the form DataObject.Data accepts.
            dataObject.Data = qualifyingProperties.SelectNodes(".");
            xadesSignedXml.AddObject(dataObject);
        }

        /// <summary>
        /// Returns true only when the file was actually written. Failed validation, generation
        /// errors, a cancelled certificate dialog, a signing exception or a cancelled save dialog
        /// all return false. otworzFV_Click relies on this to abort opening another file.
        /// </summary>
        private bool zapisz_IST()
        {
            if (!lastSuccesfulValidation)
                return false;

            XmlDocument document;
            // In correction mode the document is built from Towary, the list loaded from the
            // source file; otherwise from DeklTow.
            if (korekta)
                document = genXMList(Towary);
            else
                document = genXMList(DeklTow);

            if (document == null)
            {
                if (IsPolish)
                    MessageBox.Show("Nie można zapisać zgłoszenia z powodu błędów");
                else
                    MessageBox.Show("Can not save the decralation in case of errors");
                return false;
            }

            // Set before signing so whitespace is kept exactly as digested; otherwise the saved
            // file could differ from the signed bytes.
            document.PreserveWhitespace = true;

            if (podpis)
            {
                // The dialog stores the chosen certificate in the static certForm.cert, which the
                // steps below read.
                using (certForm certificateDialog = new certForm())
                    if (certificateDialog.ShowDialog() != DialogResult.OK)
                        return false;

                XadesSignedXml signedXml = new XadesSignedXml(document);
                try
                {
                    // Removes the dots from the runtime version string and compares the result as
                    // a number with a fixed threshold. At or above it, the key comes from
                    // GetRSAPrivateKey. Below it, the legacy CSP key is reopened through
                    // UpgradeCsp.
                    if (long.Parse(Environment.Version.ToString().Replace(".", "")) >= 403031942000L)
                    {
                        signedXml.SigningKey = certForm.cert.GetRSAPrivateKey();
                    }
                    else
                    {
                        try
                        {
                            // If the cast or the reopen throws, the exception is swallowed and
                            // SigningKey stays unset. ComputeSignature then raises the error,
                            // which the outer catch reports.
                            signedXml.SigningKey = UpgradeCsp((RSACryptoServiceProvider)certForm.cert.PrivateKey);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    KeyInfo keyInfo = new KeyInfo();
                    keyInfo.AddClause(new KeyInfoX509Data(certForm.cert));
                    signedXml.KeyInfo = keyInfo;
                    signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA256Url;

                    Reference documentReference = new Reference();
                    // An empty URI references the whole document. The enveloped transform leaves
                    // the Signature element out of that digest, so appending the signature
                    // afterwards does not change what was signed.
                    documentReference.Uri = "";
                    documentReference.DigestMethod = SignedXml.XmlDsigSHA256Url;
                    documentReference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                    signedXml.AddReference(documentReference);

                    AddXAdESProperties(document, signedXml, certForm.cert);
                    signedXml.ComputeSignature();

                    XmlElement signatureElement = signedXml.GetXml();
                    // The signature is built outside the document's tree, so it has to be imported
                    // before it can be appended under the root element.
                    document.DocumentElement.AppendChild(document.ImportNode(signatureElement, true));
                }
                catch (Exception ex)
                {
                    if (IsPolish)
                        MessageBox.Show("Wystąpił błąd: " + ex.Message);
                    else
                        MessageBox.Show("Error occured: " + ex.Message);
                    return false;
                }
            }

            // Pads the month to two digits: 3 gives "03" and 12 gives "012", whose last two
            // characters are "12".
            string month = "0" + PeriodMonth.Value.ToString();
            Directory.SetCurrentDirectory(inidir);
            zapiszIstDlg.InitialDirectory = inidir + "/Deklaracje";

            string typeSuffix = "";
            if (typDekl_P.Checked)
                typeSuffix = "_Imp";
            // Both checks run in turn, so if both boxes were checked the export suffix would win.
            if (typDekl_W.Checked)
                typeSuffix = "_Exp";

            // For year text Y, month 3, number 5, version 1 and import type, the name is Y +
            // "03d5v1_Imp".
            zapiszIstDlg.FileName = PeriodYear.Text + month.Substring(month.Length - 2, 2) + "d" + DeclarationNumber.Text + "v" + DeclarationVersion.Text + typeSuffix;

            if (zapiszIstDlg.ShowDialog() == DialogResult.OK)
            {
                document.Save(zapiszIstDlg.FileName);
                return true;
            }
            return false;
        }

        private void zapiszZgloszenieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Focus moves to the tab control before saving; the save result is ignored here.
            Tab.Focus();
            zapisz_IST();
        }

        private void podpiszToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // zapisz_IST reads this flag to decide whether to sign.
            podpis = podpiszToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Offers to save unsaved changes first. Cancel, closing the prompt or a failed save stops
        /// here. Answer No, or no changes, proceeds to the open dialog.
        /// </summary>
        private void otworzFV_Click(object sender, EventArgs e)
        {
            DialogResult answer;
            bool saved = true;
            string fileInfo;

            if (nazwa_pliku != "")
            {
                if (IsPolish)
                    fileInfo = " w pliku " + nazwa_pliku;
                else
                    fileInfo = " in file " + nazwa_pliku;
            }
            else
            {
                fileInfo = "";
            }

            if (!HasChanges)
                answer = DialogResult.No;
            else if (IsPolish)
                answer = MessageBox.Show("Czy zapisać zmiany" + fileInfo + "?", "ist@t " + wersja, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            else
                answer = MessageBox.Show("Save changes" + fileInfo + "?", "ist@t " + wersja, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (answer == DialogResult.Yes)
            {
                // A non-correction form is saved through SaveDeclaration(false); a correction is
                // saved as a declaration file through zapisz_IST.
                if (!korekta)
                    saved = SaveDeclaration(false);
                else
                    saved = zapisz_IST();
            }

            if ((answer != DialogResult.No && answer != DialogResult.Yes) || !saved)
                return;

            Directory.SetCurrentDirectory(inidir);
            otworzFvDlg.InitialDirectory = inidir + "/Roboczy";
            if (otworzFvDlg.ShowDialog() != DialogResult.OK)
                return;

            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // during Load.
            document.XmlResolver = null;
            try
            {
                document.Load(otworzFvDlg.FileName);
            }
            catch (Exception)
            {
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowy plik XML");
                else
                    MessageBox.Show("Invalid XML file");
                return;
            }

            try
            {
                // A root element without an xmlns attribute makes the indexer return null. The
                // resulting exception lands in the outer catch and is reported as an invalid file.
                if (document.DocumentElement.Attributes["xmlns"].Value != "http://www.e-clo.pl/Intrastat/FV-XML/xsd/FVw1r1.xsd")
                {
                    if (IsPolish)
                        MessageBox.Show("Plik nie jest plikiem zawierającym dane źródłowe");
                    else
                        MessageBox.Show("The file is not a file with source data");
                    return;
                }

                // The first child of the root is treated as the declaration element; every field
                // below is read from it or its children.
                XmlNode declaration = document.DocumentElement.ChildNodes[0];

                try
                {
                    // NrWlasnyAut is optional: a missing attribute throws, and the flag falls back
                    // to false.
                    wlasnyA.Checked = declaration.Attributes["NrWlasnyAut"].Value == "1";
                }
                catch (Exception)
                {
                    wlasnyA.Checked = false;
                }

                email.Text = document.DocumentElement.Attributes["Email"].Value;
                ownNumberText.Text = declaration.Attributes["NrWlasny"].Value;
                // The office code is always reset to this fixed value, whatever the file holds.
                OfficeCode.Text = "420000";

                if (declaration.Attributes["Typ"].Value == "P")
                    typDekl_P.Checked = true;
                if (declaration.Attributes["Typ"].Value == "W")
                    typDekl_W.Checked = true;

                if (declaration.Attributes["Rodzaj"].Value == "D")
                    KindOriginal.Checked = true;
                if (declaration.Attributes["Rodzaj"].Value == "K")
                    KindReplacement.Checked = true;

                // Rodzaj "P" switches the form into correction mode and locks the other kinds. Any
                // other value leaves them selectable and re-enables the zero-declaration box.
                if (declaration.Attributes["Rodzaj"].Value == "P")
                {
                    korekta = true;
                    KindCorrection.Checked = true;
                    KindOriginal.Enabled = false;
                    KindReplacement.Enabled = false;
                    zerowa.Checked = false;
                    zerowa.Enabled = false;
                }
                else
                {
                    korekta = false;
                    KindOriginal.Enabled = true;
                    KindReplacement.Enabled = true;
                    zerowa.Checked = false;
                    zerowa.Enabled = true;
                }

                PeriodYear.Value = short.Parse(declaration.Attributes["Rok"].Value);
                // Lowering the minimum first lets a month value of 0 from the file be assigned
                // without an out-of-range exception.
                PeriodMonth.Minimum = 0;
                PeriodMonth.Value = short.Parse(declaration.Attributes["Miesiac"].Value);
                DeclarationNumber.Text = declaration.Attributes["Numer"].Value;
                DeclarationVersion.Text = declaration.Attributes["Wersja"].Value;
                Miejscowosc.Text = declaration.Attributes["Miejscowosc"].Value;
                Data.Text = declaration.Attributes["Data"].Value;

                // Reads the parties positionally; a missing attribute there throws into the outer
                // catch.
                wczytaj_podmioty(declaration);

                // The old goods list is cleared before loading, so a failed load part-way leaves
                // only the items read so far.
                Towary.Clear();
                bindingSource.ResetBindings(true);
                Tab.SelectedIndex = 1;

                // Every child other than the three party elements becomes one goods item, so the
                // order of goods in the file is kept.
                foreach (XmlNode node in declaration.ChildNodes)
                {
                    if (node.Name == "PodmiotZobowiazany" || node.Name == "Zglaszajacy" || node.Name == "Wypelniajacy")
                        continue;

                    Towar item = new Towar();
                    item.Column10 = node.Attributes["OpisTowaru"].Value;
                    item.Column11 = node.Attributes["KrajPrzeznaczeniaWysylki"].Value;
                    item.Column12 = node.Attributes["WarunkiDostawy"].Value;
                    item.Column13 = node.Attributes["RodzajTransakcji"].Value;
                    item.Column14 = node.Attributes["KodTowarowy"].Value;
                    item.Column15 = node.Attributes["RodzajTransportu"].Value;
                    item.Column16 = node.Attributes["KrajPochodzenia"].Value;
                    item.Column17 = node.Attributes["MasaNetto"].Value;
                    // Notatki is optional; a missing attribute leaves the item's default.
                    try
                    {
                        item.notatki = node.Attributes["Notatki"].Value;
                    }
                    catch (Exception)
                    {
                    }
                    item.Column18 = node.Attributes["IloscUzupelniajacaJm"].Value;
                    item.Column19 = node.Attributes["WartoscFaktury"].Value;
                    item.Column20 = node.Attributes["WartoscStatystyczna"].Value;
                    try
                    {
                        item.Column22 = node.Attributes["IdKontrahenta"].Value;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // These three flags share one try. If Nowa is missing, Anulowanie and
                        // Korekta are not read either and keep their defaults.
                        item.IsNew = node.Attributes["Nowa"].Value == "T";
                        item.anulowanie = node.Attributes["Anulowanie"].Value == "T";
                        item.korekta = node.Attributes["Korekta"].Value == "T";
                    }
                    catch (Exception)
                    {
                    }
                    Towary.Add(item);
                }

                Tab.SelectedIndex = 0;
                if (IsPolish)
                {
                    Tab.TabPages[1].Text = "Towary - dane źródłowe";
                    Tab.TabPages[2].Text = "Towary - zgłoszenie Intrastat";
                }
                else
                {
                    Tab.TabPages[1].Text = "Goods - source data";
                    Tab.TabPages[2].Text = "Goods - Interstat Declaration";
                }

                bindingSource.ResetBindings(true);
                gbKorekta.Visible = false;
                lbNotatki.Visible = true;
                rbNotatki.Visible = true;
                zapiszFV.Enabled = true;
                zapiszJako.Enabled = true;
                nazwa_pliku = otworzFvDlg.FileName;
                // Only a complete load clears the change flag and records the file name, which
                // later save prompts show.
                HasChanges = false;

                // Correction files get the correction panel. The second tab's label is replaced
                // and the third's is blanked, since in this mode goods live only in the
                // source-data list.
                if (declaration.Attributes["Rodzaj"].Value == "P")
                {
                    gbKorekta.Visible = true;
                    gbKorekta.Enabled = true;
                    lbNotatki.Visible = false;
                    rbNotatki.Visible = false;
                    korekta = true;
                    KindCorrection.Checked = true;
                    KindOriginal.Enabled = false;
                    KindReplacement.Enabled = false;
                    zerowa.Checked = false;
                    zerowa.Enabled = false;
                    if (IsPolish)
                        Tab.TabPages[1].Text = "Towary - korekta zgłoszenia";
                    else
                        Tab.TabPages[1].Text = "Goods  - decraration correction";
                    Tab.TabPages[2].Text = "-";
                }
            }
            catch (Exception)
            {
                // Any missing required attribute or unparsable number ends here. The fields
                // already filled stay, the file name is cleared, and the form is marked as changed
                // so the partial data is not lost silently.
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowy plik XML - operacja wczytywania przerwana");
                else
                    MessageBox.Show("Invalid XML file - operation has broken");
                nazwa_pliku = "";
                HasChanges = true;
            }
        }

        /// <summary>
        /// Relies on child order: the first child is the obliged party, the second the
        /// representative, and the last the contact person. Goods items must therefore sit between
        /// them.
        /// </summary>
        private void wczytaj_podmioty(XmlNode declaration)
        {
            XmlNode obligedPartyNode = declaration.ChildNodes[0];
            ObligedPartyName.Text = obligedPartyNode.Attributes["Nazwa"].Value;
            ObligedPartyStreet.Text = obligedPartyNode.Attributes["UlicaNumer"].Value;
            ObligedPartyPostalCode.Text = obligedPartyNode.Attributes["KodPocztowy"].Value;
            ObligedPartyCity.Text = obligedPartyNode.Attributes["Miejscowosc"].Value;
            ObligedPartyTaxId.Text = obligedPartyNode.Attributes["Nip"].Value;
            ObligedPartyRegon.Text = obligedPartyNode.Attributes["Regon"].Value;
            // An empty REGON checks the matching box; the same rule applies to the representative
            // below.
            regonZ.Checked = ObligedPartyRegon.Text == "";

            XmlNode representativeNode = declaration.ChildNodes[1];
            RepresentativeName.Text = representativeNode.Attributes["Nazwa"].Value;
            RepresentativeStreet.Text = representativeNode.Attributes["UlicaNumer"].Value;
            RepresentativePostalCode.Text = representativeNode.Attributes["KodPocztowy"].Value;
            RepresentativeCity.Text = representativeNode.Attributes["Miejscowosc"].Value;
            RepresentativeTaxId.Text = representativeNode.Attributes["Nip"].Value;
            RepresentativeRegon.Text = representativeNode.Attributes["Regon"].Value;
            regonP.Checked = RepresentativeRegon.Text == "";

            XmlNode contactNode = declaration.ChildNodes[declaration.ChildNodes.Count - 1];
            ContactName.Text = contactNode.Attributes["NazwiskoImie"].Value;
            ContactPhone.Text = contactNode.Attributes["Telefon"].Value;
            ContactFax.Text = contactNode.Attributes["Faks"].Value;
            ContactEmail.Text = contactNode.Attributes["Email"].Value;
            ContactRegistrationNumber.Text = contactNode.Attributes["NrWpisu"].Value;
        }

        private void P2_3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void P2_1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Outside correction mode, the kind cannot be set to correction here: the selection is put
        /// back to Original or Replacement according to dekl. A hint naming the menu path is shown
        /// whenever the handler runs with the correction box unchecked.
        /// </summary>
        private void P2_3_CheckedChanged(object sender, EventArgs e)
        {
            if (!korekta)
            {
                if (!KindCorrection.Checked)
                {
                    if (IsPolish)
                        MessageBox.Show("Aby dokonać korekty zgłoszenia wybierz z menu: Zgłoszenie Intrastat -> Korekta zgłoszenia");
                    else
                        MessageBox.Show("To correct declaration choose: 'Intrastat declaration' -> 'Correction of declaration' from menu");
                }

                if (dekl)
                    KindOriginal.Checked = true;
                else
                    KindReplacement.Checked = true;
            }
            HasChanges = true;
            aktualizujNrWlasny();
        }

        /// <summary>
        /// The event fires on both check and uncheck, so the version is cleared and made editable
        /// either way. dekl turns false only when Replacement is the one now checked.
        /// </summary>
        private void P2_2_CheckedChanged(object sender, EventArgs e)
        {
            if (KindReplacement.Checked)
                dekl = false;
            DeclarationVersion.Text = "";
            DeclarationVersion.Enabled = true;
            HasChanges = true;
            aktualizujNrWlasny();
        }

        /// <summary>
        /// Choosing Original sets dekl, which P2_3_CheckedChanged uses when it restores the kind.
        /// The version is fixed at "1" and locked; like the handler above, this runs on uncheck
        /// too.
        /// </summary>
        private void P2_1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (KindOriginal.Checked)
                dekl = true;
            DeclarationVersion.Text = "1";
            DeclarationVersion.Enabled = false;
            HasChanges = true;
            aktualizujNrWlasny();
        }
    }
}
