using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace istat
{
    public partial class DeklF : Form
    {
        XmlDocument genXMList(TowaryC towary)
        {
            Bledy bledy = ValidateHeader();
            if (!zerowa.Checked)
                bledy.AddRange(ValidateGoods(Towary));

            if (bledy.Count > 0)
            {
                BledyF bledyF = new BledyF(bledy);
                bledyF.Show();
                return null;
            }
            else
            {

                if (!korekta)
                {
                    scalaj();
                    declaredGoodsGrid.DataSource = new BindingSource(DeklTow, null);
                }

                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;

                string email_;
                if (email.Text != "")
                    email_ = " Email=\"" + System.Security.SecurityElement.Escape(email.Text) + "\"";
                else
                    email_ = "";


                doc.LoadXml(@"<?xml version=""1.0"" encoding=""UTF-8"" ?><!-- ist@t " + wersja + @"--><IST xmlns=""http://www.mf.gov.pl/xsd/Intrastat/IST.xsd"" " + email_ + @" />");

                // Deklaracja
                XmlElement D = doc.CreateElement("Deklaracja", doc.DocumentElement.NamespaceURI);
                doc.DocumentElement.AppendChild(D);

                XmlAttribute a;

                a = doc.CreateAttribute("NrWlasny"); a.Value = ownNumberText.Text; D.Attributes.Append(a);

                a = doc.CreateAttribute("UC"); a.Value = OfficeCode.Text; D.Attributes.Append(a);

                a = doc.CreateAttribute("Typ"); if (typDekl_P.Checked) a.Value = "P";
                else if (typDekl_W.Checked) a.Value = "W"; else a.Value = ""; D.Attributes.Append(a);

                a = doc.CreateAttribute("Rodzaj");
                if (KindOriginal.Checked) a.Value = "D";
                if (KindReplacement.Checked) a.Value = "K";
                if (KindCorrection.Checked) a.Value = "P";

                D.Attributes.Append(a);

                a = doc.CreateAttribute("Rok"); a.Value = PeriodYear.Value.ToString(); D.Attributes.Append(a);


                a = doc.CreateAttribute("Miesiac"); string miesiac = "0" + PeriodMonth.Value.ToString(); a.Value = miesiac.Substring(miesiac.Length - 2, 2); D.Attributes.Append(a);

                a = doc.CreateAttribute("Numer"); a.Value = DeclarationNumber.Text; D.Attributes.Append(a);

                a = doc.CreateAttribute("Wersja"); a.Value = DeclarationVersion.Text; D.Attributes.Append(a);

                a = doc.CreateAttribute("LacznaWartoscFaktur"); a.Value = totalAmountBox.Text; if (!korekta) if (!zerowa.Checked) D.Attributes.Append(a);

                a = doc.CreateAttribute("LacznaWartoscStatystyczna"); a.Value = totalStatisticalValueBox.Text; if (a.Value != "-") if (!korekta) if (!zerowa.Checked) D.Attributes.Append(a);

                a = doc.CreateAttribute("LacznaLiczbaPozycji"); a.Value = lineCountBox.Text;

                if (zerowa.Checked)
                    a.Value = "0";

                if (!korekta)
                    D.Attributes.Append(a);

                a = doc.CreateAttribute("Miejscowosc"); a.Value = Miejscowosc.Text; D.Attributes.Append(a);

                a = doc.CreateAttribute("Data"); a.Value = Data.Text; D.Attributes.Append(a);

                XmlElement P = doc.CreateElement("PodmiotZobowiazany", doc.DocumentElement.NamespaceURI);

                a = doc.CreateAttribute("Nazwa"); a.Value = ObligedPartyName.Text; P.Attributes.Append(a);

                a = doc.CreateAttribute("UlicaNumer"); a.Value = ObligedPartyStreet.Text; P.Attributes.Append(a);

                a = doc.CreateAttribute("KodPocztowy"); a.Value = ObligedPartyPostalCode.Text; P.Attributes.Append(a);

                a = doc.CreateAttribute("Miejscowosc"); a.Value = ObligedPartyCity.Text; P.Attributes.Append(a);

                a = doc.CreateAttribute("Nip"); a.Value = ObligedPartyTaxId.Text; P.Attributes.Append(a);

                a = doc.CreateAttribute("Regon"); a.Value = ObligedPartyRegon.Text; if (ObligedPartyRegon.Text != "") P.Attributes.Append(a);

                D.AppendChild(P);

                XmlElement Z1 = doc.CreateElement("Zglaszajacy", doc.DocumentElement.NamespaceURI);

                a = doc.CreateAttribute("Nazwa"); a.Value = RepresentativeName.Text; Z1.Attributes.Append(a);

                a = doc.CreateAttribute("UlicaNumer"); a.Value = RepresentativeStreet.Text; Z1.Attributes.Append(a);

                a = doc.CreateAttribute("KodPocztowy"); a.Value = RepresentativePostalCode.Text; Z1.Attributes.Append(a);

                a = doc.CreateAttribute("Miejscowosc"); a.Value = RepresentativeCity.Text; Z1.Attributes.Append(a);

                a = doc.CreateAttribute("Nip"); a.Value = RepresentativeTaxId.Text; Z1.Attributes.Append(a);

                a = doc.CreateAttribute("Regon"); a.Value = RepresentativeRegon.Text; if (RepresentativeRegon.Text != "") Z1.Attributes.Append(a);

                if (RepresentativeName.Text != "")
                    D.AppendChild(Z1);


                int i = 0;
                if (!zerowa.Checked)
                    foreach (Towar towar in towary)
                    {
                        i++;

                        XmlElement T = doc.CreateElement("Towar", doc.DocumentElement.NamespaceURI);

                        a = doc.CreateAttribute("PozId"); a.Value = i.ToString(); T.Attributes.Append(a);

                        if (!towar.anulowanie)
                            if (!korekta | towar.korekta | towar.IsNew)
                            {

                                a = doc.CreateAttribute("OpisTowaru"); a.Value = towar.Column10; if (a.Value != "") T.Attributes.Append(a);

                                a = doc.CreateAttribute("KrajPrzeznaczeniaWysylki"); a.Value = towar.Column11; T.Attributes.Append(a);

                                a = doc.CreateAttribute("WarunkiDostawy"); a.Value = towar.Column12;
                                if (a.Value != "-" & a.Value != "") T.Attributes.Append(a);

                                a = doc.CreateAttribute("RodzajTransakcji"); a.Value = towar.Column13;
                                if (a.Value != "-" & a.Value != "") T.Attributes.Append(a);

                                a = doc.CreateAttribute("KodTowarowy"); a.Value = towar.Column14; T.Attributes.Append(a);

                                a = doc.CreateAttribute("RodzajTransportu"); a.Value = towar.Column15;
                                if (a.Value != "-" & a.Value != "") T.Attributes.Append(a);

                                a = doc.CreateAttribute("KrajPochodzenia"); a.Value = towar.Column16;
                                if (a.Value != "-" & a.Value != "") T.Attributes.Append(a);

                                a = doc.CreateAttribute("MasaNetto");

                                if (towar.Column17 != "-" & towar.Column17 != "")
                                {
                                    a.Value = Decimal.Round(Convert.ToDecimal(towar.Column17), 0).ToString();
                                    T.Attributes.Append(a);
                                }

                                a = doc.CreateAttribute("IloscUzupelniajacaJm");

                                string miara = "";
                                string cnm = "";
                                CheckCnCode(towar.Column14, ref miara, ref cnm);

                                if (miara != "")
                                {
                                    a.Value = Decimal.Round(Convert.ToDecimal(towar.Column18), 0).ToString();
                                    T.Attributes.Append(a);
                                }

                                a = doc.CreateAttribute("WartoscFaktury");
                                if (towar.Column19 != "-" & towar.Column19 != "")
                                {
                                    a.Value = Decimal.Round(Convert.ToDecimal(towar.Column19), 0).ToString();
                                    T.Attributes.Append(a);
                                }

                                a = doc.CreateAttribute("WartoscStatystyczna");
                                if (towar.Column20 != "-" & towar.Column20 != "")
                                {
                                    a.Value = Decimal.Round(Convert.ToDecimal(towar.Column20), 0).ToString();
                                    T.Attributes.Append(a);
                                }

                                a = doc.CreateAttribute("IdKontrahenta"); a.Value = towar.Column22; if (typDekl_W.Checked & towar.Column22 != "") T.Attributes.Append(a);

                            }

                        if (towar.IsNew | towar.korekta | towar.anulowanie)
                            D.AppendChild(T);

                    }

                // Podpisujący
                XmlElement W = doc.CreateElement("Wypelniajacy", doc.DocumentElement.NamespaceURI);

                a = doc.CreateAttribute("NazwiskoImie"); a.Value = ContactName.Text; W.Attributes.Append(a);

                a = doc.CreateAttribute("Telefon"); a.Value = ContactPhone.Text; if (ContactPhone.Text != "") W.Attributes.Append(a);

                a = doc.CreateAttribute("Faks"); a.Value = ContactFax.Text; if (ContactFax.Text != "") W.Attributes.Append(a);

                a = doc.CreateAttribute("Email"); a.Value = ContactEmail.Text; if (ContactEmail.Text != "") W.Attributes.Append(a);

                a = doc.CreateAttribute("NrWpisu"); a.Value = ContactRegistrationNumber.Text; if (ContactRegistrationNumber.Text != "") W.Attributes.Append(a);

                D.AppendChild(W);


                return doc;
            }
        }

        XmlDocument BuildFvXml()
        {
            XmlDocument doc = new XmlDocument();

            doc.LoadXml(@"<XST xmlns=""http://www.e-clo.pl/Intrastat/FV-XML/xsd/FVw1r1.xsd"" />");
            doc.DocumentElement.SetAttribute("Email", email.Text);

            // Dane źródłowe
            XmlElement DZ = doc.CreateElement("DaneZrodlowe", doc.DocumentElement.NamespaceURI);
            doc.DocumentElement.AppendChild(DZ);

            XmlAttribute a;

            a = doc.CreateAttribute("NrWlasnyAut");
            if (wlasnyA.Checked)
                a.Value = "1";
            else
                a.Value = "0";

            DZ.Attributes.Append(a);

            a = doc.CreateAttribute("NrWlasny"); a.Value = ownNumberText.Text; DZ.Attributes.Append(a);

            a = doc.CreateAttribute("UC"); a.Value = OfficeCode.Text; DZ.Attributes.Append(a);

            a = doc.CreateAttribute("Typ");

            if (typDekl_P.Checked) a.Value = "P";
            else if (typDekl_W.Checked) a.Value = "W"; else a.Value = ""; DZ.Attributes.Append(a);

            a = doc.CreateAttribute("Rodzaj");
            if (KindOriginal.Checked) a.Value = "D";
            if (KindReplacement.Checked) a.Value = "K";
            if (KindCorrection.Checked) a.Value = "P";

            DZ.Attributes.Append(a);

            a = doc.CreateAttribute("Rok"); a.Value = PeriodYear.Value.ToString(); DZ.Attributes.Append(a);

            a = doc.CreateAttribute("Miesiac"); a.Value = PeriodMonth.Value.ToString(); DZ.Attributes.Append(a);

            a = doc.CreateAttribute("Numer"); a.Value = DeclarationNumber.Text; DZ.Attributes.Append(a);

            a = doc.CreateAttribute("Wersja"); a.Value = DeclarationVersion.Text; DZ.Attributes.Append(a);

            a = doc.CreateAttribute("Miejscowosc"); a.Value = Miejscowosc.Text; DZ.Attributes.Append(a);

            a = doc.CreateAttribute("Data"); a.Value = Data.Text; DZ.Attributes.Append(a);

            // Podmiot zobowiązany

            XmlElement P = doc.CreateElement("PodmiotZobowiazany", doc.DocumentElement.NamespaceURI);

            a = doc.CreateAttribute("Nazwa"); a.Value = ObligedPartyName.Text; P.Attributes.Append(a);

            a = doc.CreateAttribute("UlicaNumer"); a.Value = ObligedPartyStreet.Text; P.Attributes.Append(a);

            a = doc.CreateAttribute("KodPocztowy"); a.Value = ObligedPartyPostalCode.Text; P.Attributes.Append(a);

            a = doc.CreateAttribute("Miejscowosc"); a.Value = ObligedPartyCity.Text; P.Attributes.Append(a);

            a = doc.CreateAttribute("Nip"); a.Value = ObligedPartyTaxId.Text; P.Attributes.Append(a);

            a = doc.CreateAttribute("Regon"); a.Value = ObligedPartyRegon.Text; P.Attributes.Append(a);

            DZ.AppendChild(P);

            // Zglaszający

            XmlElement P2 = doc.CreateElement("Zglaszajacy", doc.DocumentElement.NamespaceURI);

            a = doc.CreateAttribute("Nazwa"); a.Value = RepresentativeName.Text; P2.Attributes.Append(a);

            a = doc.CreateAttribute("UlicaNumer"); a.Value = RepresentativeStreet.Text; P2.Attributes.Append(a);

            a = doc.CreateAttribute("KodPocztowy"); a.Value = RepresentativePostalCode.Text; P2.Attributes.Append(a);

            a = doc.CreateAttribute("Miejscowosc"); a.Value = RepresentativeCity.Text; P2.Attributes.Append(a);

            a = doc.CreateAttribute("Nip"); a.Value = RepresentativeTaxId.Text; P2.Attributes.Append(a);

            a = doc.CreateAttribute("Regon"); a.Value = RepresentativeRegon.Text; P2.Attributes.Append(a);

            DZ.AppendChild(P2);

            // Towary

            foreach (Towar towar in Towary)
            {

                XmlElement T = doc.CreateElement("Towar", doc.DocumentElement.NamespaceURI);

                a = doc.CreateAttribute("OpisTowaru"); a.Value = towar.Column10; T.Attributes.Append(a);

                a = doc.CreateAttribute("KrajPrzeznaczeniaWysylki"); a.Value = towar.Column11; T.Attributes.Append(a);

                a = doc.CreateAttribute("WarunkiDostawy"); a.Value = towar.Column12;
                T.Attributes.Append(a);

                a = doc.CreateAttribute("RodzajTransakcji"); a.Value = towar.Column13;
                T.Attributes.Append(a);

                a = doc.CreateAttribute("KodTowarowy"); a.Value = towar.Column14; T.Attributes.Append(a);

                a = doc.CreateAttribute("RodzajTransportu"); a.Value = towar.Column15;
                T.Attributes.Append(a);

                a = doc.CreateAttribute("KrajPochodzenia"); a.Value = towar.Column16;
                T.Attributes.Append(a);

                a = doc.CreateAttribute("MasaNetto"); a.Value = towar.Column17;
                T.Attributes.Append(a);

                a = doc.CreateAttribute("Notatki"); a.Value = towar.notatki;
                T.Attributes.Append(a);

                a = doc.CreateAttribute("IloscUzupelniajacaJm"); a.Value = towar.Column18;

                T.Attributes.Append(a);

                a = doc.CreateAttribute("WartoscFaktury"); a.Value = towar.Column19;

                T.Attributes.Append(a);

                a = doc.CreateAttribute("WartoscStatystyczna"); a.Value = towar.Column20;
                T.Attributes.Append(a);

                a = doc.CreateAttribute("IdKontrahenta"); a.Value = towar.Column22; T.Attributes.Append(a);


                a = doc.CreateAttribute("Nowa");
                if (towar.IsNew)
                    a.Value = "T";
                else
                    a.Value = "N";
                T.Attributes.Append(a);

                a = doc.CreateAttribute("Korekta");
                if (towar.korekta)
                    a.Value = "T";
                else
                    a.Value = "N";
                T.Attributes.Append(a);

                a = doc.CreateAttribute("Anulowanie");
                if (towar.anulowanie)
                    a.Value = "T";
                else
                    a.Value = "N";
                T.Attributes.Append(a);

                DZ.AppendChild(T);

            }

            XmlElement W = doc.CreateElement("Wypelniajacy", doc.DocumentElement.NamespaceURI);

            a = doc.CreateAttribute("NazwiskoImie"); a.Value = ContactName.Text; W.Attributes.Append(a);

            a = doc.CreateAttribute("Telefon"); a.Value = ContactPhone.Text; W.Attributes.Append(a);

            a = doc.CreateAttribute("Faks"); a.Value = ContactFax.Text; W.Attributes.Append(a);

            a = doc.CreateAttribute("Email"); a.Value = ContactEmail.Text; W.Attributes.Append(a);

            a = doc.CreateAttribute("NrWpisu"); a.Value = ContactRegistrationNumber.Text; W.Attributes.Append(a);

            DZ.AppendChild(W);


            return doc;
        }

        private void sprawdźToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tab.Focus();
            if (!lastSuccesfulValidation) return;

            Bledy bledy = ValidateHeader();
            if (!zerowa.Checked)
                bledy.AddRange(ValidateGoods(Towary));

            BledyF bledyF = new BledyF(bledy);
            bledyF.Show();

        }

        private void P1_1_ValueChanged(object sender, EventArgs e)
        {
            if (PeriodMonth.Value != 0) PeriodMonth.Minimum = 1;
            if (!(typDekl_P.Checked | (PeriodYear.Value > 2021) | ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6))))
            {
                foreach (Towar r in Towary)
                    r.Column16 = "";
            }


            wczytaj();
            HasChanges = true;

            aktualizujNrWlasny();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void DeklTab_Click(object sender, EventArgs e)
        {

        }

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        private void label19_Click(object sender, EventArgs e)
        {

        }

        private void label31_Click(object sender, EventArgs e)
        {

        }

        private void P1_2_ValueChanged(object sender, EventArgs e)
        {
            nrWlasny1.Text = string.Concat(PeriodYear.Value.ToString()[2], PeriodYear.Value.ToString()[3], "IST");

            if (!(typDekl_P.Checked | (PeriodYear.Value > 2021) | ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6))))
            {
                foreach (Towar r in Towary)
                    r.Column16 = "";
            }

            wczytaj();
            HasChanges = true;

            if (PeriodYear.Value > 2021)
                aktualizujNrWlasny();


            if (PeriodYear.Value > 2021)
                sl_plik2sl("004_2022", transactionTypeDictionary);
            else
                sl_plik2sl("004", transactionTypeDictionary);

            FillComboFromDictionary(transactionTypeDictionary, TransactionType);

        }

        private void BS_AddingNew(object sender, AddingNewEventArgs e)
        {

        }

        private void typDekl_P_CheckedChanged(object sender, EventArgs e)
        {

            if ((typDekl_P.Checked | (PeriodYear.Value > 2021) | ((PeriodYear.Value == 2021) & (PeriodMonth.Value > 6))))
            {
                OriginCountry.Enabled = true;
            }
            else
            {
                OriginCountry.Text = "";
                OriginCountry.Enabled = false;
            }

            if (typDekl_P.Checked)
                totalStatisticalValueBox.Enabled = true;
            else
                totalStatisticalValueBox.Enabled = false;

            if (typDekl_P.Checked)
                PartnerVatNumber.Enabled = false;
            else
                PartnerVatNumber.Enabled = true;

            aktualizujNrWlasny();
        }



        private void taryfaBtn_Click(object sender, EventArgs e)
        {

            lbLadowanie.Visible = true;
            lbLadowanie.Refresh();
            if (!TF.zaladowana)
            {
                TF.plik2tar(TariffLines);
                TF.zaladowana = true;
            }

            TF.rezultat = false;
            TF.ShowDialog();
            Enabled = true;

            lbLadowanie.Visible = false;
            lbLadowanie.Refresh();
            if (!TF.rezultat) return;

            CommodityCode.Text = TF.productCode;
            unitLabel.Text = TF.unit;


            if (unitLabel.Text == "")
            {
                SupplementaryQuantity.Enabled = false;
                SupplementaryQuantity.Text = "";
            }
            else SupplementaryQuantity.Enabled = true;


            if (bindingSource.Count != 0) Towary[bindingSource.Position].Column14 = CommodityCode.Text;

            if (!StatisticalValueCodes.ContainsKey(CommodityCode.Text) & !NoStatisticalValueCodes.ContainsKey(CommodityCode.Text))
            {
                GoodsDescription.Text = TF.opis;
                GoodsDescription.Focus();
            }

        }



        private void p18_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Decimal.Parse("0" + SupplementaryQuantity.Text);
            }
            catch (Exception)
            {
                e.Cancel = true;
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
            }

            if (e.Cancel)
                lastSuccesfulValidation = false;
            else
                lastSuccesfulValidation = true;
        }

        private void p18_Validated(object sender, EventArgs e)
        {
            if (gbTowar.Enabled)
            {
                if (SupplementaryQuantity.Text != "")
                    SupplementaryQuantity.Text = Decimal.Round(Decimal.Parse(SupplementaryQuantity.Text), 4).ToString();

                if (bindingSource.Count != 0) Towary[bindingSource.Position].Column18 = SupplementaryQuantity.Text;
            }
        }

        private void p17_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Decimal.Parse("0" + NetMass.Text);
            }
            catch (Exception)
            {
                e.Cancel = true;
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
            }

            if (e.Cancel)
                lastSuccesfulValidation = false;
            else
                lastSuccesfulValidation = true;
        }

        private void p17_Validated(object sender, EventArgs e)
        {

            if (gbTowar.Enabled)
            {
                if (NetMass.Text != "")
                    NetMass.Text = Decimal.Round(Decimal.Parse(NetMass.Text), 4).ToString();

                if (bindingSource.Count != 0) Towary[bindingSource.Position].Column17 = NetMass.Text;
            }

        }



        private void p19_Validating(object sender, CancelEventArgs e)
        {
            try
            {

                Decimal.Parse("0" + InvoiceValue.Text);
            }
            catch (Exception)
            {
                e.Cancel = true;
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
            }

            if (e.Cancel)
                lastSuccesfulValidation = false;
            else
                lastSuccesfulValidation = true;
        }

        private void p19_Validated(object sender, EventArgs e)
        {
            if (gbTowar.Enabled)
            {
                if (InvoiceValue.Text != "")
                    if (!korekta)
                        InvoiceValue.Text = Decimal.Round(Decimal.Parse(InvoiceValue.Text), 4).ToString();
                    else
                        InvoiceValue.Text = Decimal.Round(Decimal.Parse(InvoiceValue.Text), 0).ToString();

                if (bindingSource.Count != 0) Towary[bindingSource.Position].Column19 = InvoiceValue.Text;
            }
        }



        private void p20_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Decimal.Parse("0" + StatisticalValue.Text);
            }
            catch (Exception)
            {
                e.Cancel = true;
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
            }

            if (e.Cancel)
                lastSuccesfulValidation = false;
            else
                lastSuccesfulValidation = true;
        }

        private void p20_Validated(object sender, EventArgs e)
        {

            if (gbTowar.Enabled)
            {
                if (StatisticalValue.Text != "")
                    if (!korekta)
                        StatisticalValue.Text = Decimal.Round(Decimal.Parse(StatisticalValue.Text), 4).ToString();
                    else
                        StatisticalValue.Text = Decimal.Round(Decimal.Parse(StatisticalValue.Text), 0).ToString();

                if (bindingSource.Count != 0) Towary[bindingSource.Position].Column20 = StatisticalValue.Text;
            }
        }



        private void p11_Validating(object sender, CancelEventArgs e)
        {
            if (DestinationCountry.Text != "")
            {
                if (DestinationCountry.Text.Length > 1)
                    if (!countryDictionary.ContainsKey(DestinationCountry.Text.ToUpper().Substring(0, 2)))
                        e.Cancel = true;

                if (DestinationCountry.Text.Length < 2)
                    e.Cancel = true;
            }

            if (e.Cancel)
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");

            if (e.Cancel)
                lastSuccesfulValidation = false;
            else
                lastSuccesfulValidation = true;

        }

        private void p11_Validated(object sender, EventArgs e)
        {
            if (gbTowar.Enabled)
            {
                if (DestinationCountry.Text != "")
                    DestinationCountry.Text = countryDictionary[DestinationCountry.Text.ToUpper().Substring(0, 2)];

                if (bindingSource.Count != 0) if (DestinationCountry.Text != "") Towary[bindingSource.Position].Column11 = DestinationCountry.Text.Substring(0, 2); else Towary[bindingSource.Position].Column11 = "";

            }
        }



        private void p12_Validating(object sender, CancelEventArgs e)
        {

            string komunikatPL = "";
            string komunikatEN = "";


            if (DeliveryTerms.Text != "")
            {

                if (DeliveryTerms.Text.Length > 2)
                    if (!incotermDictionary.ContainsKey(DeliveryTerms.Text.ToUpper().Substring(0, 3)))
                        e.Cancel = true;

                if (DeliveryTerms.Text.Length < 3)
                    e.Cancel = true;

                if (DeliveryTerms.Text.Length > 2)
                    if (DeliveryTerms.Text.Substring(0, 3) == "DAT" & PeriodYear.Value > 2019)
                    {
                        e.Cancel = true;
                        komunikatPL = "Od 01.01.2020 kod DAT nie może być stosowany. Użyj kodu DPU.";
                        komunikatEN = "From 01.01.2020 DAT code can not be used. Use DPU code.";
                    }

                if (DeliveryTerms.Text.Length > 2)
                    if (DeliveryTerms.Text.Substring(0, 3) == "DPU" & PeriodYear.Value < 2020)
                    {
                        e.Cancel = true;
                        komunikatPL = "Dla zgłoszeń przed 01.01.2020 kod DPU nie może być stosowany. Użyj kodu DAT.";
                        komunikatEN = "For declarations before 01.01.2020 DPU code can not be used. Use DAT code.";
                    }

            }

            if (e.Cancel)
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowa wartość. " + komunikatPL);
                else
                    MessageBox.Show("Invalid value. " + komunikatEN);

            if (e.Cancel)
                lastSuccesfulValidation = false;
            else
                lastSuccesfulValidation = true;
        }

        private void p12_Validated(object sender, EventArgs e)
        {
            if (gbTowar.Enabled)
            {
                if (DeliveryTerms.Text != "")
                    DeliveryTerms.Text = incotermDictionary[DeliveryTerms.Text.ToUpper().Substring(0, 3)];

                if (bindingSource.Count != 0) if (DeliveryTerms.Text != "") Towary[bindingSource.Position].Column12 = DeliveryTerms.Text.Substring(0, 3); else Towary[bindingSource.Position].Column12 = "";
            }
        }



        private void p13_Validating(object sender, CancelEventArgs e)
        {
            if (TransactionType.Text != "")
            {
                if (TransactionType.Text.Length == 1)
                {
                    if (!transactionTypeDictionary.ContainsKey(TransactionType.Text.ToUpper()))
                        e.Cancel = true;
                }
                else
                    if (!transactionTypeDictionary.ContainsKey(TransactionType.Text.ToUpper().Substring(0, 2)) &
                        !transactionTypeDictionary.ContainsKey(TransactionType.Text.ToUpper().Substring(0, 1)))
                    e.Cancel = true;
            }

            if (e.Cancel)
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");

            if (e.Cancel)
                lastSuccesfulValidation = false;
            else
                lastSuccesfulValidation = true;
        }

        private void p13_Validated(object sender, EventArgs e)
        {
            if (gbTowar.Enabled)
            {
                try
                {
                    TransactionType.Text = transactionTypeDictionary[TransactionType.Text.ToUpper().Substring(0, 2)];

                    if (bindingSource.Count != 0) if (TransactionType.Text != "") Towary[bindingSource.Position].Column13 = TransactionType.Text.Substring(0, 2); else Towary[bindingSource.Position].Column13 = "";
                }
                catch (Exception)
                {
                    try
                    {
                        TransactionType.Text = transactionTypeDictionary[TransactionType.Text.ToUpper().Substring(0, 1)];

                        if (bindingSource.Count != 0) if (TransactionType.Text != "") Towary[bindingSource.Position].Column13 = TransactionType.Text.Substring(0, 1); else Towary[bindingSource.Position].Column13 = "";
                    }
                    catch (Exception)
                    {
                        TransactionType.Text = "";
                        if (bindingSource.Count != 0) Towary[bindingSource.Position].Column13 = "";
                    }
                }




                if (StatisticalValueCodes.ContainsKey(Towary[bindingSource.Position].Column14) | StatisticalValueTransactionTypes.ContainsKey(Towary[bindingSource.Position].Column13))
                    StatisticalValue.Enabled = true;
                else
                    if (notExceededMenuItem.Checked)
                {
                    StatisticalValue.Text = "";
                    Towary[bindingSource.Position].Column20 = "";
                    StatisticalValue.Enabled = false;
                }
                else
                    StatisticalValue.Enabled = true;

                StatisticalValue.Text = Towary[bindingSource.Position].Column20;

                wczytaj();
            }
        }



        private void p15_Validating(object sender, CancelEventArgs e)
        {
            if (TransportMode.Text != "")
            {
                if (TransportMode.Text.Length > 0)
                    if (!field15Dictionary.ContainsKey(TransportMode.Text.ToUpper().Substring(0, 1)))
                        e.Cancel = true;

                if (TransportMode.Text.Length < 1)
                    e.Cancel = true;
            }

            if (e.Cancel)
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");

            if (e.Cancel)
                lastSuccesfulValidation = false;
            else
                lastSuccesfulValidation = true;
        }

        private void p15_Validated(object sender, EventArgs e)
        {
            if (gbTowar.Enabled)
            {
                if (TransportMode.Text != "")
                    TransportMode.Text = field15Dictionary[TransportMode.Text.ToUpper().Substring(0, 1)];

                if (bindingSource.Count != 0) if (TransportMode.Text != "") Towary[bindingSource.Position].Column15 = TransportMode.Text.Substring(0, 1); else Towary[bindingSource.Position].Column15 = "";
            }
        }



        private void p16_Validating(object sender, CancelEventArgs e)
        {
            if (OriginCountry.Text != "")
            {
                if (OriginCountry.Text.Length > 1)
                    if (!originCountryDictionary.ContainsKey(OriginCountry.Text.ToUpper().Substring(0, 2)))
                        e.Cancel = true;

                if (OriginCountry.Text.Length < 2)
                    e.Cancel = true;
            }

            if (e.Cancel)
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");

            if (e.Cancel)
                lastSuccesfulValidation = false;
            else
                lastSuccesfulValidation = true;
        }

        private void p16_Validated(object sender, EventArgs e)
        {
            if (gbTowar.Enabled)
            {
                if (OriginCountry.Text != "")
                    OriginCountry.Text = originCountryDictionary[OriginCountry.Text.ToUpper().Substring(0, 2)];

                if (bindingSource.Count != 0) if (OriginCountry.Text != "") Towary[bindingSource.Position].Column16 = OriginCountry.Text.Substring(0, 2); else Towary[bindingSource.Position].Column16 = "";
            }
        }

    
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.plikMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.nowyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otworzFV = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszFV = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszJako = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.eksportujDaneTowarówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importujDaneTowarówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.drukuj = new System.Windows.Forms.ToolStripMenuItem();
            this.podglWydruku = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.koniecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zgloszenieMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.sprawdźToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszZgloszenieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podpiszToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otwórzDoKorektyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.progMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exceededMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notExceededMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ustawieniaMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszUstawieniaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Tab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigator = new System.Windows.Forms.BindingNavigator(true);
            this.towaryGrid = new System.Windows.Forms.DataGridView();
            this.gbTowar = new System.Windows.Forms.GroupBox();
            this.declaredGoodsGrid = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.email = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nrWlasny1 = new System.Windows.Forms.Label();
            this.ownNumberText = new System.Windows.Forms.TextBox();
            this.wlasnyA = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PeriodMonth = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.PeriodYear = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.DeclarationNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DeclarationVersion = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.OfficeCode = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.typDekl_P = new System.Windows.Forms.RadioButton();
            this.typDekl_W = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.KindOriginal = new System.Windows.Forms.RadioButton();
            this.KindReplacement = new System.Windows.Forms.RadioButton();
            this.KindCorrection = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.exceededRadio = new System.Windows.Forms.RadioButton();
            this.notExceededRadio = new System.Windows.Forms.RadioButton();
            this.zerowa = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ObligedPartyName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ObligedPartyStreet = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ObligedPartyPostalCode = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ObligedPartyCity = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ObligedPartyTaxId = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ObligedPartyRegon = new System.Windows.Forms.TextBox();
            this.regonZ = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.RepresentativeName = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.RepresentativeStreet = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.RepresentativePostalCode = new System.Windows.Forms.MaskedTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.RepresentativeCity = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.RepresentativeTaxId = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.RepresentativeRegon = new System.Windows.Forms.TextBox();
            this.regonP = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.ContactName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.ContactPhone = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.ContactFax = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.ContactEmail = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.ContactRegistrationNumber = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.Miejscowosc = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.Data = new System.Windows.Forms.MaskedTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.GoodsDescription = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.DestinationCountry = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.DeliveryTerms = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.TransactionType = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.CommodityCode = new System.Windows.Forms.TextBox();
            this.taryfaBtn = new System.Windows.Forms.Button();
            this.lbLadowanie = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.TransportMode = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.OriginCountry = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.NetMass = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.SupplementaryQuantity = new System.Windows.Forms.TextBox();
            this.unitLabel = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.InvoiceValue = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.StatisticalValue = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.PartnerVatNumber = new System.Windows.Forms.TextBox();
            this.lbNotatki = new System.Windows.Forms.Label();
            this.rbNotatki = new System.Windows.Forms.RichTextBox();
            this.gbKorekta = new System.Windows.Forms.GroupBox();
            this.korektaCb = new System.Windows.Forms.CheckBox();
            this.anulowanieCb = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.totalAmountBox = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.totalStatisticalValueBox = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.lineCountBox = new System.Windows.Forms.TextBox();
            this.otworzIstDlg = new System.Windows.Forms.OpenFileDialog();
            this.zapiszIstDlg = new System.Windows.Forms.SaveFileDialog();
            this.otworzFvDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveFvDialog = new System.Windows.Forms.SaveFileDialog();
            this.openCSVDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveCSVDlg = new System.Windows.Forms.SaveFileDialog();
            this.dlgPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.Tab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.towaryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.declaredGoodsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodYear)).BeginInit();
            this.gbTowar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plikMenu,
            this.zgloszenieMenu,
            this.ustawieniaMenu,
            this.pomocMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(810, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // plikMenu
            // 
            this.plikMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nowyToolStripMenuItem,
            this.otworzFV,
            this.zapiszFV,
            this.zapiszJako,
            this.toolStripSeparator1,
            this.eksportujDaneTowarówToolStripMenuItem,
            this.importujDaneTowarówToolStripMenuItem,
            this.toolStripSeparator2,
            this.drukuj,
            this.podglWydruku,
            this.toolStripSeparator3,
            this.koniecToolStripMenuItem});
            this.plikMenu.Name = "plikMenu";
            this.plikMenu.Text = "&Plik";
            // 
            // nowyToolStripMenuItem
            // 
            this.nowyToolStripMenuItem.Name = "nowyToolStripMenuItem";
            this.nowyToolStripMenuItem.Text = "&Nowy";
            this.nowyToolStripMenuItem.Click += new System.EventHandler(this.nowyToolStripMenuItem_Click);
            // 
            // otworzFV
            // 
            this.otworzFV.Name = "otworzFV";
            this.otworzFV.Text = "&Otwórz...";
            this.otworzFV.Click += new System.EventHandler(this.otworzFV_Click);
            // 
            // zapiszFV
            // 
            this.zapiszFV.Name = "zapiszFV";
            this.zapiszFV.Text = "&Zapisz";
            this.zapiszFV.Click += new System.EventHandler(this.zapiszFV_Click);
            // 
            // zapiszJako
            // 
            this.zapiszJako.Name = "zapiszJako";
            this.zapiszJako.Text = "Zapisz &jako...";
            this.zapiszJako.Click += new System.EventHandler(this.zapiszJakoToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // eksportujDaneTowarówToolStripMenuItem
            // 
            this.eksportujDaneTowarówToolStripMenuItem.Name = "eksportujDaneTowarówToolStripMenuItem";
            this.eksportujDaneTowarówToolStripMenuItem.Text = "&Eksportuj dane towarów (CSV)...";
            this.eksportujDaneTowarówToolStripMenuItem.Click += new System.EventHandler(this.eksportujDaneTowarówToolStripMenuItem_Click);
            // 
            // importujDaneTowarówToolStripMenuItem
            // 
            this.importujDaneTowarówToolStripMenuItem.Name = "importujDaneTowarówToolStripMenuItem";
            this.importujDaneTowarówToolStripMenuItem.Text = "&Importuj dane towarów (CSV)...";
            this.importujDaneTowarówToolStripMenuItem.Click += new System.EventHandler(this.importujDaneTowarówToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // drukuj
            // 
            this.drukuj.Name = "drukuj";
            this.drukuj.Text = "&Drukuj";
            this.drukuj.Click += new System.EventHandler(this.drukuj_Click);
            // 
            // podglWydruku
            // 
            this.podglWydruku.Name = "podglWydruku";
            this.podglWydruku.Text = "&Podgląd wydruku";
            this.podglWydruku.Click += new System.EventHandler(this.podglWydruku_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // koniecToolStripMenuItem
            // 
            this.koniecToolStripMenuItem.Name = "koniecToolStripMenuItem";
            this.koniecToolStripMenuItem.Text = "&Koniec";
            this.koniecToolStripMenuItem.Click += new System.EventHandler(this.koniecToolStripMenuItem_Click);
            // 
            // zgloszenieMenu
            // 
            this.zgloszenieMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sprawdźToolStripMenuItem,
            this.zapiszZgloszenieToolStripMenuItem,
            this.podpiszToolStripMenuItem,
            this.otwórzDoKorektyToolStripMenuItem,
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem,
            this.progMenuItem});
            this.zgloszenieMenu.Name = "zgloszenieMenu";
            this.zgloszenieMenu.Text = "&Zgłoszenie Intrastat";
            // 
            // sprawdźToolStripMenuItem
            // 
            this.sprawdźToolStripMenuItem.Name = "sprawdźToolStripMenuItem";
            this.sprawdźToolStripMenuItem.Text = "&Sprawdź";
            this.sprawdźToolStripMenuItem.Click += new System.EventHandler(this.sprawdźToolStripMenuItem_Click);
            // 
            // zapiszZgloszenieToolStripMenuItem
            // 
            this.zapiszZgloszenieToolStripMenuItem.Name = "zapiszZgloszenieToolStripMenuItem";
            this.zapiszZgloszenieToolStripMenuItem.Text = "&Zapisz zgłoszenie (IST)...";
            this.zapiszZgloszenieToolStripMenuItem.Click += new System.EventHandler(this.zapiszZgloszenieToolStripMenuItem_Click);
            // 
            // podpiszToolStripMenuItem
            // 
            this.podpiszToolStripMenuItem.CheckOnClick = true;
            this.podpiszToolStripMenuItem.Name = "podpiszToolStripMenuItem";
            this.podpiszToolStripMenuItem.Text = "P&odpisz zgłoszenie";
            this.podpiszToolStripMenuItem.CheckedChanged += new System.EventHandler(this.podpiszToolStripMenuItem_CheckedChanged);
            // 
            // otwórzDoKorektyToolStripMenuItem
            // 
            this.otwórzDoKorektyToolStripMenuItem.Name = "otwórzDoKorektyToolStripMenuItem";
            this.otwórzDoKorektyToolStripMenuItem.Text = "&Korekta zgłoszenia...";
            this.otwórzDoKorektyToolStripMenuItem.Click += new System.EventHandler(this.otwórzDoKorektyToolStripMenuItem_Click);
            // 
            // wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem
            // 
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Name = "wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem";
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Text = "&Wyślij do Administracji Celnej";
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Click += new System.EventHandler(this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem_Click);
            // 
            // progMenuItem
            // 
            this.progMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exceededMenuItem,
            this.notExceededMenuItem});
            this.progMenuItem.Name = "progMenuItem";
            this.progMenuItem.Text = "&Próg statystyczny";
            // 
            // exceededMenuItem
            // 
            this.exceededMenuItem.Name = "exceededMenuItem";
            this.exceededMenuItem.Text = "przekroczony";
            this.exceededMenuItem.CheckOnClick = true;
            this.exceededMenuItem.CheckedChanged += new System.EventHandler(this.przekroczony_CheckedChanged);
            // 
            // notExceededMenuItem
            // 
            this.notExceededMenuItem.Name = "notExceededMenuItem";
            this.notExceededMenuItem.Text = "nieprzekroczony";
            this.notExceededMenuItem.Checked = true;
            this.notExceededMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.notExceededMenuItem.CheckOnClick = true;
            this.notExceededMenuItem.CheckedChanged += new System.EventHandler(this.nieprzekroczony_CheckedChanged);
            // 
            // ustawieniaMenu
            // 
            this.ustawieniaMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zapiszUstawieniaMenuItem});
            this.ustawieniaMenu.Name = "ustawieniaMenu";
            this.ustawieniaMenu.Text = "&Ustawienia";
            // 
            // zapiszUstawieniaMenuItem
            // 
            this.zapiszUstawieniaMenuItem.Name = "zapiszUstawieniaMenuItem";
            this.zapiszUstawieniaMenuItem.Text = "&Zapisz dane identyfikacyjne jako domyślne";
            this.zapiszUstawieniaMenuItem.Click += new System.EventHandler(this.zapisz_ustawienia);
            // 
            // pomocMenu
            // 
            this.pomocMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pomocToolStripMenuItem1,
            this.oProgramieToolStripMenuItem});
            this.pomocMenu.Name = "pomocMenu";
            this.pomocMenu.Text = "Po&moc";
            // 
            // pomocToolStripMenuItem1
            // 
            this.pomocToolStripMenuItem1.Name = "pomocToolStripMenuItem1";
            this.pomocToolStripMenuItem1.Text = "&Pomoc";
            this.pomocToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.pomocToolStripMenuItem1.Click += new System.EventHandler(this.pomocToolStripMenuItem1_Click);
            // 
            // oProgramieToolStripMenuItem
            // 
            this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
            this.oProgramieToolStripMenuItem.Text = "&O programie";
            this.oProgramieToolStripMenuItem.Click += new System.EventHandler(this.oProgramieToolStripMenuItem_Click);
            // 
            // Tab
            // 
            this.Tab.Controls.Add(this.tabPage1);
            this.Tab.Controls.Add(this.tabPage2);
            this.Tab.Controls.Add(this.tabPage3);
            this.Tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab.Location = new System.Drawing.Point(0, 24);
            this.Tab.Name = "Tab";
            this.Tab.SelectedIndex = 0;
            this.Tab.Size = new System.Drawing.Size(810, 583);
            this.Tab.TabIndex = 1;
            this.Tab.SelectedIndexChanged += new System.EventHandler(this.Tab_SelectedIndexChanged);
            this.Tab.Click += new System.EventHandler(this.DeklTab_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Text = "Dane identyfikacyjne";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbTowar);
            this.tabPage2.Controls.Add(this.towaryGrid);
            this.tabPage2.Controls.Add(this.bindingNavigator);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Text = "Towary - dane źródłowe";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.declaredGoodsGrid);
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Text = "Towary - zgłoszenie Intrastat";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // bindingSource
            // 
            this.bindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.BS_AddingNew);
            this.bindingSource.CurrentChanged += new System.EventHandler(this.BS_CurrentChanged);
            this.bindingSource.PositionChanged += new System.EventHandler(this.BS_PositionChanged);
            this.bindingSource.PositionChanged += new System.EventHandler(this.BS_CurrentChanged);
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.BindingSource = this.bindingSource;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.AddNewItem.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
            this.bindingNavigator.DeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            this.bindingNavigator.DeleteItem.Enabled = true;
            this.bindingNavigator.DeleteItem = null;
            // 
            // towaryGrid
            // 
            this.towaryGrid.AllowUserToAddRows = false;
            this.towaryGrid.AllowUserToDeleteRows = false;
            this.towaryGrid.DataSource = this.bindingSource;
            this.towaryGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.towaryGrid.Name = "towaryGrid";
            this.towaryGrid.ReadOnly = true;
            this.towaryGrid.Size = new System.Drawing.Size(802, 160);
            // 
            // gbTowar
            // 
            this.gbTowar.Controls.Add(this.label26);
            this.gbTowar.Controls.Add(this.GoodsDescription);
            this.gbTowar.Controls.Add(this.label27);
            this.gbTowar.Controls.Add(this.DestinationCountry);
            this.gbTowar.Controls.Add(this.label28);
            this.gbTowar.Controls.Add(this.DeliveryTerms);
            this.gbTowar.Controls.Add(this.label29);
            this.gbTowar.Controls.Add(this.TransactionType);
            this.gbTowar.Controls.Add(this.label30);
            this.gbTowar.Controls.Add(this.CommodityCode);
            this.gbTowar.Controls.Add(this.taryfaBtn);
            this.gbTowar.Controls.Add(this.lbLadowanie);
            this.gbTowar.Controls.Add(this.label32);
            this.gbTowar.Controls.Add(this.TransportMode);
            this.gbTowar.Controls.Add(this.label33);
            this.gbTowar.Controls.Add(this.OriginCountry);
            this.gbTowar.Controls.Add(this.label34);
            this.gbTowar.Controls.Add(this.NetMass);
            this.gbTowar.Controls.Add(this.label35);
            this.gbTowar.Controls.Add(this.SupplementaryQuantity);
            this.gbTowar.Controls.Add(this.unitLabel);
            this.gbTowar.Controls.Add(this.label36);
            this.gbTowar.Controls.Add(this.InvoiceValue);
            this.gbTowar.Controls.Add(this.label37);
            this.gbTowar.Controls.Add(this.StatisticalValue);
            this.gbTowar.Controls.Add(this.label38);
            this.gbTowar.Controls.Add(this.PartnerVatNumber);
            this.gbTowar.Controls.Add(this.lbNotatki);
            this.gbTowar.Controls.Add(this.rbNotatki);
            this.gbTowar.Controls.Add(this.gbKorekta);
            this.gbTowar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTowar.Enabled = false;
            this.gbTowar.Name = "gbTowar";
            this.gbTowar.Text = "Pozycja towarowa";
            this.gbTowar.Enter += new System.EventHandler(this.gbTowar_Enter);
            // 
            // declaredGoodsGrid
            // 
            this.declaredGoodsGrid.AllowUserToAddRows = false;
            this.declaredGoodsGrid.AllowUserToDeleteRows = false;
            this.declaredGoodsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.declaredGoodsGrid.Name = "declaredGoodsGrid";
            this.declaredGoodsGrid.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label39);
            this.panel1.Controls.Add(this.totalAmountBox);
            this.panel1.Controls.Add(this.label40);
            this.panel1.Controls.Add(this.totalStatisticalValueBox);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Controls.Add(this.lineCountBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(802, 50);
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(810, 13);
            this.progressBar.Step = 1;
            this.progressBar.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.email);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.nrWlasny1);
            this.groupBox1.Controls.Add(this.ownNumberText);
            this.groupBox1.Controls.Add(this.wlasnyA);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.PeriodMonth);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.PeriodYear);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.DeclarationNumber);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.DeclarationVersion);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.OfficeCode);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.zerowa);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(790, 150);
            this.groupBox1.Text = "1-3. Zgłoszenie";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "E-mail dla informacji zwrotnych:";
            // 
            // email
            // 
            this.email.Location = new System.Drawing.Point(200, 19);
            this.email.Name = "email";
            this.email.Size = new System.Drawing.Size(220, 20);
            this.email.TextChanged += new System.EventHandler(this.email_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(440, 22);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "Nr własny:";
            // 
            // nrWlasny1
            // 
            this.nrWlasny1.Location = new System.Drawing.Point(505, 22);
            this.nrWlasny1.Name = "nrWlasny1";
            this.nrWlasny1.AutoSize = true;
            this.nrWlasny1.Text = "26IST";
            // 
            // ownNumberText
            // 
            this.ownNumberText.Location = new System.Drawing.Point(560, 19);
            this.ownNumberText.Name = "ownNumberText";
            this.ownNumberText.Size = new System.Drawing.Size(110, 20);
            this.ownNumberText.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // wlasnyA
            // 
            this.wlasnyA.Location = new System.Drawing.Point(680, 20);
            this.wlasnyA.Name = "wlasnyA";
            this.wlasnyA.Size = new System.Drawing.Size(105, 17);
            this.wlasnyA.UseVisualStyleBackColor = true;
            this.wlasnyA.Text = "automatyczny";
            this.wlasnyA.CheckedChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 50);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Text = "1. Miesiąc:";
            // 
            // PeriodMonth
            // 
            this.PeriodMonth.Location = new System.Drawing.Point(80, 48);
            this.PeriodMonth.Name = "PeriodMonth";
            this.PeriodMonth.Size = new System.Drawing.Size(50, 20);
            this.PeriodMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.PeriodMonth.ValueChanged += new System.EventHandler(this.P1_1_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(140, 50);
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Text = "Rok:";
            // 
            // PeriodYear
            // 
            this.PeriodYear.Location = new System.Drawing.Point(175, 48);
            this.PeriodYear.Name = "PeriodYear";
            this.PeriodYear.Size = new System.Drawing.Size(65, 20);
            this.PeriodYear.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.PeriodYear.Minimum = new decimal(new int[] { 2004, 0, 0, 0 });
            this.PeriodYear.Value = new decimal(new int[] { 2004, 0, 0, 0 });
            this.PeriodYear.ValueChanged += new System.EventHandler(this.P1_2_ValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(250, 50);
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Text = "Nr zgłoszenia:";
            // 
            // DeclarationNumber
            // 
            this.DeclarationNumber.Location = new System.Drawing.Point(335, 48);
            this.DeclarationNumber.Name = "DeclarationNumber";
            this.DeclarationNumber.Size = new System.Drawing.Size(50, 20);
            this.DeclarationNumber.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.DeclarationNumber.Validating += new System.ComponentModel.CancelEventHandler(this.P1_3_Validating);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(395, 50);
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Text = "Nr wersji:";
            // 
            // DeclarationVersion
            // 
            this.DeclarationVersion.Location = new System.Drawing.Point(455, 48);
            this.DeclarationVersion.Name = "DeclarationVersion";
            this.DeclarationVersion.Size = new System.Drawing.Size(40, 20);
            this.DeclarationVersion.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.DeclarationVersion.Validating += new System.ComponentModel.CancelEventHandler(this.P1_4_Validating);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(510, 50);
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Text = "3. Kod izby celnej:";
            // 
            // OfficeCode
            // 
            this.OfficeCode.Location = new System.Drawing.Point(630, 47);
            this.OfficeCode.Name = "OfficeCode";
            this.OfficeCode.Size = new System.Drawing.Size(150, 21);
            this.OfficeCode.FormattingEnabled = true;
            this.OfficeCode.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.OfficeCode.Validating += new System.ComponentModel.CancelEventHandler(this.p3_Validating);
            this.OfficeCode.Validated += new System.EventHandler(this.p3_Validated);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.typDekl_P);
            this.groupBox2.Controls.Add(this.typDekl_W);
            this.groupBox2.Location = new System.Drawing.Point(10, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 65);
            this.groupBox2.Text = "Typ zgłoszenia";
            // 
            // typDekl_P
            // 
            this.typDekl_P.Location = new System.Drawing.Point(10, 18);
            this.typDekl_P.Name = "typDekl_P";
            this.typDekl_P.Size = new System.Drawing.Size(90, 17);
            this.typDekl_P.UseVisualStyleBackColor = true;
            this.typDekl_P.Text = "Przywóz";
            this.typDekl_P.CheckedChanged += new System.EventHandler(this.typDekl_P_CheckedChanged);
            // 
            // typDekl_W
            // 
            this.typDekl_W.Location = new System.Drawing.Point(10, 40);
            this.typDekl_W.Name = "typDekl_W";
            this.typDekl_W.Size = new System.Drawing.Size(90, 17);
            this.typDekl_W.UseVisualStyleBackColor = true;
            this.typDekl_W.Text = "Wywóz";
            this.typDekl_W.CheckedChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.KindOriginal);
            this.groupBox3.Controls.Add(this.KindReplacement);
            this.groupBox3.Controls.Add(this.KindCorrection);
            this.groupBox3.Location = new System.Drawing.Point(220, 75);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(250, 65);
            this.groupBox3.Text = "2. Rodzaj";
            // 
            // KindOriginal
            // 
            this.KindOriginal.Location = new System.Drawing.Point(10, 18);
            this.KindOriginal.Name = "KindOriginal";
            this.KindOriginal.Size = new System.Drawing.Size(100, 17);
            this.KindOriginal.UseVisualStyleBackColor = true;
            this.KindOriginal.Text = "Zgłoszenie";
            this.KindOriginal.CheckedChanged += new System.EventHandler(this.P2_1_CheckedChanged_1);
            // 
            // KindReplacement
            // 
            this.KindReplacement.Location = new System.Drawing.Point(120, 18);
            this.KindReplacement.Name = "KindReplacement";
            this.KindReplacement.Size = new System.Drawing.Size(125, 17);
            this.KindReplacement.UseVisualStyleBackColor = true;
            this.KindReplacement.Text = "Zamiana zgłoszenia";
            this.KindReplacement.CheckedChanged += new System.EventHandler(this.P2_2_CheckedChanged);
            // 
            // KindCorrection
            // 
            this.KindCorrection.Location = new System.Drawing.Point(10, 40);
            this.KindCorrection.Name = "KindCorrection";
            this.KindCorrection.Size = new System.Drawing.Size(130, 17);
            this.KindCorrection.UseVisualStyleBackColor = true;
            this.KindCorrection.Text = "Korekta zgłoszenia";
            this.KindCorrection.CheckedChanged += new System.EventHandler(this.P2_3_CheckedChanged);
            this.KindCorrection.Validating += new System.ComponentModel.CancelEventHandler(this.P2_3_Validating);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.exceededRadio);
            this.groupBox7.Controls.Add(this.notExceededRadio);
            this.groupBox7.Location = new System.Drawing.Point(480, 75);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(190, 65);
            this.groupBox7.Text = "Próg statystyczny";
            // 
            // exceededRadio
            // 
            this.exceededRadio.Location = new System.Drawing.Point(10, 18);
            this.exceededRadio.Name = "exceededRadio";
            this.exceededRadio.Size = new System.Drawing.Size(120, 17);
            this.exceededRadio.AutoCheck = false;
            this.exceededRadio.Text = "przekroczony";
            // 
            // notExceededRadio
            // 
            this.notExceededRadio.Location = new System.Drawing.Point(10, 40);
            this.notExceededRadio.Name = "notExceededRadio";
            this.notExceededRadio.Size = new System.Drawing.Size(120, 17);
            this.notExceededRadio.AutoCheck = false;
            this.notExceededRadio.Checked = true;
            this.notExceededRadio.Text = "nieprzekroczony";
            // 
            // zerowa
            // 
            this.zerowa.Location = new System.Drawing.Point(680, 85);
            this.zerowa.Name = "zerowa";
            this.zerowa.Size = new System.Drawing.Size(105, 50);
            this.zerowa.UseVisualStyleBackColor = true;
            this.zerowa.Text = "Zgłoszenie zerowe (bez towarów)";
            this.zerowa.CheckedChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.ObligedPartyName);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.ObligedPartyStreet);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.ObligedPartyPostalCode);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.ObligedPartyCity);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.ObligedPartyTaxId);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.ObligedPartyRegon);
            this.groupBox4.Controls.Add(this.regonZ);
            this.groupBox4.Location = new System.Drawing.Point(6, 160);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(390, 190);
            this.groupBox4.Text = "4. Podmiot zobowiązany";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 22);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Text = "Nazwa:";
            // 
            // ObligedPartyName
            // 
            this.ObligedPartyName.Location = new System.Drawing.Point(110, 19);
            this.ObligedPartyName.Name = "ObligedPartyName";
            this.ObligedPartyName.Size = new System.Drawing.Size(270, 20);
            this.ObligedPartyName.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 48);
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Text = "Ulica, nr domu:";
            // 
            // ObligedPartyStreet
            // 
            this.ObligedPartyStreet.Location = new System.Drawing.Point(110, 45);
            this.ObligedPartyStreet.Name = "ObligedPartyStreet";
            this.ObligedPartyStreet.Size = new System.Drawing.Size(270, 20);
            this.ObligedPartyStreet.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 74);
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Text = "Kod pocztowy:";
            // 
            // ObligedPartyPostalCode
            // 
            this.ObligedPartyPostalCode.Location = new System.Drawing.Point(110, 71);
            this.ObligedPartyPostalCode.Name = "ObligedPartyPostalCode";
            this.ObligedPartyPostalCode.Size = new System.Drawing.Size(60, 20);
            this.ObligedPartyPostalCode.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(180, 74);
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Text = "Miejscowość:";
            // 
            // ObligedPartyCity
            // 
            this.ObligedPartyCity.Location = new System.Drawing.Point(255, 71);
            this.ObligedPartyCity.Name = "ObligedPartyCity";
            this.ObligedPartyCity.Size = new System.Drawing.Size(125, 20);
            this.ObligedPartyCity.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 100);
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Text = "NIP:";
            // 
            // ObligedPartyTaxId
            // 
            this.ObligedPartyTaxId.Location = new System.Drawing.Point(110, 97);
            this.ObligedPartyTaxId.Name = "ObligedPartyTaxId";
            this.ObligedPartyTaxId.Size = new System.Drawing.Size(150, 20);
            this.ObligedPartyTaxId.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 126);
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Text = "REGON:";
            // 
            // ObligedPartyRegon
            // 
            this.ObligedPartyRegon.Location = new System.Drawing.Point(110, 123);
            this.ObligedPartyRegon.Name = "ObligedPartyRegon";
            this.ObligedPartyRegon.Size = new System.Drawing.Size(150, 20);
            this.ObligedPartyRegon.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // regonZ
            // 
            this.regonZ.Location = new System.Drawing.Point(270, 124);
            this.regonZ.Name = "regonZ";
            this.regonZ.Size = new System.Drawing.Size(110, 17);
            this.regonZ.UseVisualStyleBackColor = true;
            this.regonZ.Text = "brak REGON";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.RepresentativeName);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.RepresentativeStreet);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.RepresentativePostalCode);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.RepresentativeCity);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.RepresentativeTaxId);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.RepresentativeRegon);
            this.groupBox5.Controls.Add(this.regonP);
            this.groupBox5.Location = new System.Drawing.Point(406, 160);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(390, 190);
            this.groupBox5.Text = "5. Przedstawiciel (zgłaszający)";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 22);
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Text = "Nazwa:";
            // 
            // RepresentativeName
            // 
            this.RepresentativeName.Location = new System.Drawing.Point(110, 19);
            this.RepresentativeName.Name = "RepresentativeName";
            this.RepresentativeName.Size = new System.Drawing.Size(270, 20);
            this.RepresentativeName.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 48);
            this.label15.Name = "label15";
            this.label15.AutoSize = true;
            this.label15.Text = "Ulica, nr domu:";
            // 
            // RepresentativeStreet
            // 
            this.RepresentativeStreet.Location = new System.Drawing.Point(110, 45);
            this.RepresentativeStreet.Name = "RepresentativeStreet";
            this.RepresentativeStreet.Size = new System.Drawing.Size(270, 20);
            this.RepresentativeStreet.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 74);
            this.label16.Name = "label16";
            this.label16.AutoSize = true;
            this.label16.Text = "Kod pocztowy:";
            // 
            // RepresentativePostalCode
            // 
            this.RepresentativePostalCode.Location = new System.Drawing.Point(110, 71);
            this.RepresentativePostalCode.Name = "RepresentativePostalCode";
            this.RepresentativePostalCode.Size = new System.Drawing.Size(60, 20);
            this.RepresentativePostalCode.Mask = "00-000";
            this.RepresentativePostalCode.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.RepresentativePostalCode.Validating += new System.ComponentModel.CancelEventHandler(this.P4_5_Validating);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(180, 74);
            this.label17.Name = "label17";
            this.label17.AutoSize = true;
            this.label17.Text = "Miejscowość:";
            // 
            // RepresentativeCity
            // 
            this.RepresentativeCity.Location = new System.Drawing.Point(255, 71);
            this.RepresentativeCity.Name = "RepresentativeCity";
            this.RepresentativeCity.Size = new System.Drawing.Size(125, 20);
            this.RepresentativeCity.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 100);
            this.label18.Name = "label18";
            this.label18.AutoSize = true;
            this.label18.Text = "NIP:";
            // 
            // RepresentativeTaxId
            // 
            this.RepresentativeTaxId.Location = new System.Drawing.Point(110, 97);
            this.RepresentativeTaxId.Name = "RepresentativeTaxId";
            this.RepresentativeTaxId.Size = new System.Drawing.Size(150, 20);
            this.RepresentativeTaxId.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 126);
            this.label20.Name = "label20";
            this.label20.AutoSize = true;
            this.label20.Text = "REGON:";
            // 
            // RepresentativeRegon
            // 
            this.RepresentativeRegon.Location = new System.Drawing.Point(110, 123);
            this.RepresentativeRegon.Name = "RepresentativeRegon";
            this.RepresentativeRegon.Size = new System.Drawing.Size(150, 20);
            this.RepresentativeRegon.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // regonP
            // 
            this.regonP.Location = new System.Drawing.Point(270, 124);
            this.regonP.Name = "regonP";
            this.regonP.Size = new System.Drawing.Size(110, 17);
            this.regonP.UseVisualStyleBackColor = true;
            this.regonP.Text = "brak REGON";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.ContactName);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.ContactPhone);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.ContactFax);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.ContactEmail);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.ContactRegistrationNumber);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.Miejscowosc);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.Data);
            this.groupBox6.Location = new System.Drawing.Point(6, 355);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(790, 110);
            this.groupBox6.Text = "21. Wypełniający";
            this.groupBox6.Enter += new System.EventHandler(this.groupBox6_Enter);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 22);
            this.label21.Name = "label21";
            this.label21.AutoSize = true;
            this.label21.Text = "Imię i nazwisko:";
            // 
            // ContactName
            // 
            this.ContactName.Location = new System.Drawing.Point(110, 19);
            this.ContactName.Name = "ContactName";
            this.ContactName.Size = new System.Drawing.Size(270, 20);
            this.ContactName.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(400, 22);
            this.label22.Name = "label22";
            this.label22.AutoSize = true;
            this.label22.Text = "Telefon:";
            // 
            // ContactPhone
            // 
            this.ContactPhone.Location = new System.Drawing.Point(460, 19);
            this.ContactPhone.Name = "ContactPhone";
            this.ContactPhone.Size = new System.Drawing.Size(120, 20);
            this.ContactPhone.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(590, 22);
            this.label23.Name = "label23";
            this.label23.AutoSize = true;
            this.label23.Text = "Faks:";
            // 
            // ContactFax
            // 
            this.ContactFax.Location = new System.Drawing.Point(630, 19);
            this.ContactFax.Name = "ContactFax";
            this.ContactFax.Size = new System.Drawing.Size(150, 20);
            this.ContactFax.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 48);
            this.label24.Name = "label24";
            this.label24.AutoSize = true;
            this.label24.Text = "E-mail:";
            // 
            // ContactEmail
            // 
            this.ContactEmail.Location = new System.Drawing.Point(110, 45);
            this.ContactEmail.Name = "ContactEmail";
            this.ContactEmail.Size = new System.Drawing.Size(270, 20);
            this.ContactEmail.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(400, 48);
            this.label25.Name = "label25";
            this.label25.AutoSize = true;
            this.label25.Text = "Nr wpisu:";
            // 
            // ContactRegistrationNumber
            // 
            this.ContactRegistrationNumber.Location = new System.Drawing.Point(460, 45);
            this.ContactRegistrationNumber.Name = "ContactRegistrationNumber";
            this.ContactRegistrationNumber.Size = new System.Drawing.Size(120, 20);
            this.ContactRegistrationNumber.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 74);
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.Text = "Miejscowość:";
            this.label19.Click += new System.EventHandler(this.label19_Click);
            // 
            // Miejscowosc
            // 
            this.Miejscowosc.Location = new System.Drawing.Point(110, 71);
            this.Miejscowosc.Name = "Miejscowosc";
            this.Miejscowosc.Size = new System.Drawing.Size(270, 20);
            this.Miejscowosc.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(400, 74);
            this.label31.Name = "label31";
            this.label31.AutoSize = true;
            this.label31.Text = "Data:";
            this.label31.Click += new System.EventHandler(this.label31_Click);
            // 
            // Data
            // 
            this.Data.Location = new System.Drawing.Point(460, 71);
            this.Data.Name = "Data";
            this.Data.Size = new System.Drawing.Size(80, 20);
            this.Data.Mask = "0000-00-00";
            this.Data.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.Data.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validating);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 20);
            this.label26.Name = "label26";
            this.label26.AutoSize = true;
            this.label26.Text = "10. Opis towaru";
            // 
            // GoodsDescription
            // 
            this.GoodsDescription.Location = new System.Drawing.Point(10, 36);
            this.GoodsDescription.Name = "GoodsDescription";
            this.GoodsDescription.Size = new System.Drawing.Size(370, 20);
            this.GoodsDescription.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.GoodsDescription.Validating += new System.ComponentModel.CancelEventHandler(this.p10_Validating);
            this.GoodsDescription.Validated += new System.EventHandler(this.p10_Validated);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(390, 20);
            this.label27.Name = "label27";
            this.label27.AutoSize = true;
            this.label27.Text = "11. Kraj przeznaczenia/wysyłki";
            // 
            // DestinationCountry
            // 
            this.DestinationCountry.Location = new System.Drawing.Point(390, 36);
            this.DestinationCountry.Name = "DestinationCountry";
            this.DestinationCountry.Size = new System.Drawing.Size(190, 21);
            this.DestinationCountry.FormattingEnabled = true;
            this.DestinationCountry.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.DestinationCountry.Validating += new System.ComponentModel.CancelEventHandler(this.p11_Validating);
            this.DestinationCountry.Validated += new System.EventHandler(this.p11_Validated);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(590, 20);
            this.label28.Name = "label28";
            this.label28.AutoSize = true;
            this.label28.Text = "12. Warunki dostawy";
            // 
            // DeliveryTerms
            // 
            this.DeliveryTerms.Location = new System.Drawing.Point(590, 36);
            this.DeliveryTerms.Name = "DeliveryTerms";
            this.DeliveryTerms.Size = new System.Drawing.Size(190, 21);
            this.DeliveryTerms.FormattingEnabled = true;
            this.DeliveryTerms.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.DeliveryTerms.Validating += new System.ComponentModel.CancelEventHandler(this.p12_Validating);
            this.DeliveryTerms.Validated += new System.EventHandler(this.p12_Validated);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(10, 64);
            this.label29.Name = "label29";
            this.label29.AutoSize = true;
            this.label29.Text = "13. Rodzaj transakcji";
            // 
            // TransactionType
            // 
            this.TransactionType.Location = new System.Drawing.Point(10, 80);
            this.TransactionType.Name = "TransactionType";
            this.TransactionType.Size = new System.Drawing.Size(370, 21);
            this.TransactionType.FormattingEnabled = true;
            this.TransactionType.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.TransactionType.Validating += new System.ComponentModel.CancelEventHandler(this.p13_Validating);
            this.TransactionType.Validated += new System.EventHandler(this.p13_Validated);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(390, 64);
            this.label30.Name = "label30";
            this.label30.AutoSize = true;
            this.label30.Text = "14. Kod towaru";
            // 
            // CommodityCode
            // 
            this.CommodityCode.Location = new System.Drawing.Point(390, 80);
            this.CommodityCode.Name = "CommodityCode";
            this.CommodityCode.Size = new System.Drawing.Size(110, 20);
            this.CommodityCode.Validating += new System.ComponentModel.CancelEventHandler(this.p14_Validating);
            this.CommodityCode.Validated += new System.EventHandler(this.p14_Validated);
            this.CommodityCode.TextChanged += new System.EventHandler(this.p14_TextChanged);
            this.CommodityCode.Leave += new System.EventHandler(this.p14_Leave);
            // 
            // taryfaBtn
            // 
            this.taryfaBtn.Location = new System.Drawing.Point(505, 79);
            this.taryfaBtn.Name = "taryfaBtn";
            this.taryfaBtn.Size = new System.Drawing.Size(75, 22);
            this.taryfaBtn.UseVisualStyleBackColor = true;
            this.taryfaBtn.Text = "Taryfa...";
            this.taryfaBtn.Click += new System.EventHandler(this.taryfaBtn_Click);
            // 
            // lbLadowanie
            // 
            this.lbLadowanie.Location = new System.Drawing.Point(590, 83);
            this.lbLadowanie.Name = "lbLadowanie";
            this.lbLadowanie.AutoSize = true;
            this.lbLadowanie.Visible = false;
            this.lbLadowanie.Text = "Ładowanie taryfy...";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(10, 108);
            this.label32.Name = "label32";
            this.label32.AutoSize = true;
            this.label32.Text = "15. Rodzaj transportu";
            // 
            // TransportMode
            // 
            this.TransportMode.Location = new System.Drawing.Point(10, 124);
            this.TransportMode.Name = "TransportMode";
            this.TransportMode.Size = new System.Drawing.Size(370, 21);
            this.TransportMode.FormattingEnabled = true;
            this.TransportMode.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.TransportMode.Validating += new System.ComponentModel.CancelEventHandler(this.p15_Validating);
            this.TransportMode.Validated += new System.EventHandler(this.p15_Validated);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(390, 108);
            this.label33.Name = "label33";
            this.label33.AutoSize = true;
            this.label33.Text = "16. Kraj pochodzenia";
            // 
            // OriginCountry
            // 
            this.OriginCountry.Location = new System.Drawing.Point(390, 124);
            this.OriginCountry.Name = "OriginCountry";
            this.OriginCountry.Size = new System.Drawing.Size(190, 21);
            this.OriginCountry.FormattingEnabled = true;
            this.OriginCountry.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.OriginCountry.Validating += new System.ComponentModel.CancelEventHandler(this.p16_Validating);
            this.OriginCountry.Validated += new System.EventHandler(this.p16_Validated);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(10, 152);
            this.label34.Name = "label34";
            this.label34.AutoSize = true;
            this.label34.Text = "17. Masa netto (kg)";
            // 
            // NetMass
            // 
            this.NetMass.Location = new System.Drawing.Point(10, 168);
            this.NetMass.Name = "NetMass";
            this.NetMass.Size = new System.Drawing.Size(120, 20);
            this.NetMass.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.NetMass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_KeyPress);
            this.NetMass.Validating += new System.ComponentModel.CancelEventHandler(this.p17_Validating);
            this.NetMass.Validated += new System.EventHandler(this.p17_Validated);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(140, 152);
            this.label35.Name = "label35";
            this.label35.AutoSize = true;
            this.label35.Text = "18. Ilość w uzup. jedn. miary";
            // 
            // SupplementaryQuantity
            // 
            this.SupplementaryQuantity.Location = new System.Drawing.Point(140, 168);
            this.SupplementaryQuantity.Name = "SupplementaryQuantity";
            this.SupplementaryQuantity.Size = new System.Drawing.Size(120, 20);
            this.SupplementaryQuantity.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.SupplementaryQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_KeyPress);
            this.SupplementaryQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.p18_Validating);
            this.SupplementaryQuantity.Validated += new System.EventHandler(this.p18_Validated);
            // 
            // unitLabel
            // 
            this.unitLabel.Location = new System.Drawing.Point(265, 171);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(320, 13);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(10, 196);
            this.label36.Name = "label36";
            this.label36.AutoSize = true;
            this.label36.Text = "19. Wartość fakturowa";
            // 
            // InvoiceValue
            // 
            this.InvoiceValue.Location = new System.Drawing.Point(10, 212);
            this.InvoiceValue.Name = "InvoiceValue";
            this.InvoiceValue.Size = new System.Drawing.Size(120, 20);
            this.InvoiceValue.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.InvoiceValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_KeyPress);
            this.InvoiceValue.Validating += new System.ComponentModel.CancelEventHandler(this.p19_Validating);
            this.InvoiceValue.Validated += new System.EventHandler(this.p19_Validated);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(140, 196);
            this.label37.Name = "label37";
            this.label37.AutoSize = true;
            this.label37.Text = "20. Wartość statyst.";
            // 
            // StatisticalValue
            // 
            this.StatisticalValue.Location = new System.Drawing.Point(140, 212);
            this.StatisticalValue.Name = "StatisticalValue";
            this.StatisticalValue.Size = new System.Drawing.Size(120, 20);
            this.StatisticalValue.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.StatisticalValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_KeyPress);
            this.StatisticalValue.Validating += new System.ComponentModel.CancelEventHandler(this.p20_Validating);
            this.StatisticalValue.Validated += new System.EventHandler(this.p20_Validated);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(390, 196);
            this.label38.Name = "label38";
            this.label38.AutoSize = true;
            this.label38.Text = "22. Nr VAT kontrahenta";
            // 
            // PartnerVatNumber
            // 
            this.PartnerVatNumber.Location = new System.Drawing.Point(390, 212);
            this.PartnerVatNumber.Name = "PartnerVatNumber";
            this.PartnerVatNumber.Size = new System.Drawing.Size(190, 20);
            this.PartnerVatNumber.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.PartnerVatNumber.Validated += new System.EventHandler(this.p22_Validated);
            // 
            // lbNotatki
            // 
            this.lbNotatki.Location = new System.Drawing.Point(590, 152);
            this.lbNotatki.Name = "lbNotatki";
            this.lbNotatki.AutoSize = true;
            this.lbNotatki.Text = "Notatki:";
            // 
            // rbNotatki
            // 
            this.rbNotatki.Location = new System.Drawing.Point(590, 168);
            this.rbNotatki.Name = "rbNotatki";
            this.rbNotatki.Size = new System.Drawing.Size(190, 70);
            this.rbNotatki.Text = "";
            this.rbNotatki.TextChanged += new System.EventHandler(this.TextChanged_zmiana);
            this.rbNotatki.Validated += new System.EventHandler(this.rbNotatki_Validated);
            // 
            // gbKorekta
            // 
            this.gbKorekta.Controls.Add(this.korektaCb);
            this.gbKorekta.Controls.Add(this.anulowanieCb);
            this.gbKorekta.Location = new System.Drawing.Point(10, 240);
            this.gbKorekta.Name = "gbKorekta";
            this.gbKorekta.Size = new System.Drawing.Size(370, 45);
            this.gbKorekta.Visible = false;
            this.gbKorekta.Text = "Korekta";
            // 
            // korektaCb
            // 
            this.korektaCb.Location = new System.Drawing.Point(10, 18);
            this.korektaCb.Name = "korektaCb";
            this.korektaCb.Size = new System.Drawing.Size(150, 17);
            this.korektaCb.UseVisualStyleBackColor = true;
            this.korektaCb.Text = "Korekta pozycji";
            this.korektaCb.CheckedChanged += new System.EventHandler(this.korektaCb_CheckedChanged);
            // 
            // anulowanieCb
            // 
            this.anulowanieCb.Location = new System.Drawing.Point(180, 18);
            this.anulowanieCb.Name = "anulowanieCb";
            this.anulowanieCb.Size = new System.Drawing.Size(150, 17);
            this.anulowanieCb.UseVisualStyleBackColor = true;
            this.anulowanieCb.Text = "Anulowanie pozycji";
            this.anulowanieCb.CheckedChanged += new System.EventHandler(this.anulowanieCb_CheckedChanged);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(10, 6);
            this.label39.Name = "label39";
            this.label39.AutoSize = true;
            this.label39.Text = "6. Łączna wartość fakturowa";
            // 
            // totalAmountBox
            // 
            this.totalAmountBox.Location = new System.Drawing.Point(10, 22);
            this.totalAmountBox.Name = "totalAmountBox";
            this.totalAmountBox.Size = new System.Drawing.Size(150, 20);
            this.totalAmountBox.ReadOnly = true;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(200, 6);
            this.label40.Name = "label40";
            this.label40.AutoSize = true;
            this.label40.Text = "7. Łączna wartość statystyczna";
            // 
            // totalStatisticalValueBox
            // 
            this.totalStatisticalValueBox.Location = new System.Drawing.Point(200, 22);
            this.totalStatisticalValueBox.Name = "totalStatisticalValueBox";
            this.totalStatisticalValueBox.Size = new System.Drawing.Size(150, 20);
            this.totalStatisticalValueBox.ReadOnly = true;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(390, 6);
            this.label41.Name = "label41";
            this.label41.AutoSize = true;
            this.label41.Text = "8. Łączna liczba pozycji";
            // 
            // lineCountBox
            // 
            this.lineCountBox.Location = new System.Drawing.Point(390, 22);
            this.lineCountBox.Name = "lineCountBox";
            this.lineCountBox.Size = new System.Drawing.Size(100, 20);
            this.lineCountBox.ReadOnly = true;
            // 
            // otworzIstDlg
            // 
            this.otworzIstDlg.Filter = "Zgłoszenie Intrastat (*.xml)|*.xml";
            // 
            // zapiszIstDlg
            // 
            this.zapiszIstDlg.DefaultExt = "xml";
            this.zapiszIstDlg.Filter = "Zgłoszenie Intrastat (*.xml)|*.xml";
            // 
            // otworzFvDlg
            // 
            this.otworzFvDlg.Filter = "Dane źródłowe (*.xml)|*.xml";
            // 
            // saveFvDialog
            // 
            this.saveFvDialog.DefaultExt = "xml";
            this.saveFvDialog.Filter = "Dane źródłowe (*.xml)|*.xml";
            // 
            // openCSVDlg
            // 
            this.openCSVDlg.Filter = "Dane towarów (*.csv)|*.csv";
            // 
            // saveCSVDlg
            // 
            this.saveCSVDlg.DefaultExt = "csv";
            this.saveCSVDlg.Filter = "Dane towarów (*.csv)|*.csv";
            // 
            // dlgPrintPreview
            // 
            this.dlgPrintPreview.Name = "dlgPrintPreview";
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DeklF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 620);
            this.Controls.Add(this.Tab);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DeklF";
            this.Text = "ist@t 2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeklF_FormClosing);
            this.Shown += new System.EventHandler(this.DeklF_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.Tab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.towaryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.declaredGoodsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodYear)).EndInit();
            this.gbTowar.ResumeLayout(false);
            this.gbTowar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem plikMenu;
        private System.Windows.Forms.ToolStripMenuItem nowyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otworzFV;
        private System.Windows.Forms.ToolStripMenuItem zapiszFV;
        private System.Windows.Forms.ToolStripMenuItem zapiszJako;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem eksportujDaneTowarówToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importujDaneTowarówToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem drukuj;
        private System.Windows.Forms.ToolStripMenuItem podglWydruku;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem koniecToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zgloszenieMenu;
        private System.Windows.Forms.ToolStripMenuItem sprawdźToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zapiszZgloszenieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podpiszToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otwórzDoKorektyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem progMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exceededMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notExceededMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ustawieniaMenu;
        private System.Windows.Forms.ToolStripMenuItem zapiszUstawieniaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomocMenu;
        private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem;
        private System.Windows.Forms.TabControl Tab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.BindingNavigator bindingNavigator;
        private System.Windows.Forms.DataGridView towaryGrid;
        private System.Windows.Forms.GroupBox gbTowar;
        private System.Windows.Forms.DataGridView declaredGoodsGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox email;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label nrWlasny1;
        private System.Windows.Forms.TextBox ownNumberText;
        private System.Windows.Forms.CheckBox wlasnyA;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown PeriodMonth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown PeriodYear;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox DeclarationNumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox DeclarationVersion;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox OfficeCode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton typDekl_P;
        private System.Windows.Forms.RadioButton typDekl_W;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton KindOriginal;
        private System.Windows.Forms.RadioButton KindReplacement;
        private System.Windows.Forms.RadioButton KindCorrection;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton exceededRadio;
        private System.Windows.Forms.RadioButton notExceededRadio;
        private System.Windows.Forms.CheckBox zerowa;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox ObligedPartyName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ObligedPartyStreet;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox ObligedPartyPostalCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox ObligedPartyCity;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox ObligedPartyTaxId;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox ObligedPartyRegon;
        private System.Windows.Forms.CheckBox regonZ;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox RepresentativeName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox RepresentativeStreet;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.MaskedTextBox RepresentativePostalCode;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox RepresentativeCity;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox RepresentativeTaxId;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox RepresentativeRegon;
        private System.Windows.Forms.CheckBox regonP;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox ContactName;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox ContactPhone;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox ContactFax;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox ContactEmail;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox ContactRegistrationNumber;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox Miejscowosc;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.MaskedTextBox Data;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox GoodsDescription;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox DestinationCountry;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox DeliveryTerms;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox TransactionType;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox CommodityCode;
        private System.Windows.Forms.Button taryfaBtn;
        private System.Windows.Forms.Label lbLadowanie;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox TransportMode;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox OriginCountry;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox NetMass;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox SupplementaryQuantity;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox InvoiceValue;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox StatisticalValue;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox PartnerVatNumber;
        private System.Windows.Forms.Label lbNotatki;
        private System.Windows.Forms.RichTextBox rbNotatki;
        private System.Windows.Forms.GroupBox gbKorekta;
        private System.Windows.Forms.CheckBox korektaCb;
        private System.Windows.Forms.CheckBox anulowanieCb;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox totalAmountBox;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox totalStatisticalValueBox;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox lineCountBox;
        private System.Windows.Forms.OpenFileDialog otworzIstDlg;
        private System.Windows.Forms.SaveFileDialog zapiszIstDlg;
        private System.Windows.Forms.OpenFileDialog otworzFvDlg;
        private System.Windows.Forms.SaveFileDialog saveFvDialog;
        private System.Windows.Forms.OpenFileDialog openCSVDlg;
        private System.Windows.Forms.SaveFileDialog saveCSVDlg;
        private System.Windows.Forms.PrintPreviewDialog dlgPrintPreview;
        private System.Windows.Forms.Timer timer1;
    }
}
