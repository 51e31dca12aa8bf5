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
        XmlDocument genXMList(TowaryC Z)
        {
            Bledy bledy = new Bledy();

            bledy = ValidateHeader();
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
                    email_ = " Email=\"" + email.Text + "\"";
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

                a = doc.CreateAttribute("LacznaWartoscStatystyczna"); a.Value = totalSurchargeBox.Text; if (a.Value != "-") if (!korekta) if (!zerowa.Checked) D.Attributes.Append(a);

                a = doc.CreateAttribute("LacznaLiczbaPozycji"); a.Value = lineCountBox.Text;

                if (zerowa.Checked)
                    a.Value = "0";

                if (!korekta)
                    D.Attributes.Append(a);

                a = doc.CreateAttribute("Miejscowosc"); a.Value = Miejscowosc.Text; D.Attributes.Append(a);

                a = doc.CreateAttribute("Data"); a.Value = Data.Text; D.Attributes.Append(a);

                XmlElement P = doc.CreateElement("PodmiotZobowiazany", doc.DocumentElement.NamespaceURI);

                a = doc.CreateAttribute("Nazwa"); a.Value = SenderName.Text; P.Attributes.Append(a);

                a = doc.CreateAttribute("UlicaNumer"); a.Value = SenderStreet.Text; P.Attributes.Append(a);

                a = doc.CreateAttribute("KodPocztowy"); a.Value = SenderPostalCode.Text; P.Attributes.Append(a);

                a = doc.CreateAttribute("Miejscowosc"); a.Value = SenderCity.Text; P.Attributes.Append(a);

                a = doc.CreateAttribute("Nip"); a.Value = SenderTaxId.Text; P.Attributes.Append(a);

                a = doc.CreateAttribute("Regon"); a.Value = SenderRegon.Text; if (SenderRegon.Text != "") P.Attributes.Append(a);

                D.AppendChild(P);

                XmlElement Z1 = doc.CreateElement("Zglaszajacy", doc.DocumentElement.NamespaceURI);

                a = doc.CreateAttribute("Nazwa"); a.Value = ReceiverName.Text; Z1.Attributes.Append(a);

                a = doc.CreateAttribute("UlicaNumer"); a.Value = ReceiverStreet.Text; Z1.Attributes.Append(a);

                a = doc.CreateAttribute("KodPocztowy"); a.Value = ReceiverPostalCode.Text; Z1.Attributes.Append(a);

                a = doc.CreateAttribute("Miejscowosc"); a.Value = ReceiverCity.Text; Z1.Attributes.Append(a);

                a = doc.CreateAttribute("Nip"); a.Value = ReceiverTaxId.Text; Z1.Attributes.Append(a);

                a = doc.CreateAttribute("Regon"); a.Value = ReceiverRegon.Text; if (ReceiverRegon.Text != "") Z1.Attributes.Append(a);

                if (ReceiverName.Text != "")
                    D.AppendChild(Z1);


                int i = 0;
                if (!zerowa.Checked)
                    foreach (Towar towar in Z)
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

        XmlDocument BuildInvoiceXml()
        {
            XmlDocument doc = new XmlDocument();

            doc.LoadXml(@"<XST xmlns=""http://www.fv-schema.example/Intrastat/FV-XML/xsd/FVw1r1.xsd"" Email=""" + email.Text + @""" />");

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

            a = doc.CreateAttribute("Nazwa"); a.Value = SenderName.Text; P.Attributes.Append(a);

            a = doc.CreateAttribute("UlicaNumer"); a.Value = SenderStreet.Text; P.Attributes.Append(a);

            a = doc.CreateAttribute("KodPocztowy"); a.Value = SenderPostalCode.Text; P.Attributes.Append(a);

            a = doc.CreateAttribute("Miejscowosc"); a.Value = SenderCity.Text; P.Attributes.Append(a);

            a = doc.CreateAttribute("Nip"); a.Value = SenderTaxId.Text; P.Attributes.Append(a);

            a = doc.CreateAttribute("Regon"); a.Value = SenderRegon.Text; P.Attributes.Append(a);

            DZ.AppendChild(P);

            // Zglaszający

            XmlElement P2 = doc.CreateElement("Zglaszajacy", doc.DocumentElement.NamespaceURI);

            a = doc.CreateAttribute("Nazwa"); a.Value = ReceiverName.Text; P2.Attributes.Append(a);

            a = doc.CreateAttribute("UlicaNumer"); a.Value = ReceiverStreet.Text; P2.Attributes.Append(a);

            a = doc.CreateAttribute("KodPocztowy"); a.Value = ReceiverPostalCode.Text; P2.Attributes.Append(a);

            a = doc.CreateAttribute("Miejscowosc"); a.Value = ReceiverCity.Text; P2.Attributes.Append(a);

            a = doc.CreateAttribute("Nip"); a.Value = ReceiverTaxId.Text; P2.Attributes.Append(a);

            a = doc.CreateAttribute("Regon"); a.Value = ReceiverRegon.Text; P2.Attributes.Append(a);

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

            Bledy bledy = new Bledy();

            bledy = ValidateHeader();
            if (!zerowa.Checked)
                bledy.AddRange(ValidateGoods(Towary));

            BledyF bledyF = new BledyF(bledy);
            bledyF.Show();

        }

        private void P1_1_ValueChanged(object sender, EventArgs e)
        {
            PeriodMonth.Minimum = 1;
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
                totalSurchargeBox.Enabled = true;
            else
                totalSurchargeBox.Enabled = false;

            if (typDekl_P.Checked)
                secondaryCodeBox.Enabled = false;
            else
                secondaryCodeBox.Enabled = true;

            aktualizujNrWlasny();
        }



        private void taryfaBtn_Click(object sender, EventArgs e)
        {

            lbLadowanie.Visible = true;
            lbLadowanie.Refresh();
            if (!TF.zaladowana)
            {
                TF.plik2tar(TariffLines);
                TF.rezultat = false;
                TF.zaladowana = true;
            }

            TF.ShowDialog();

            lbLadowanie.Visible = false;
            lbLadowanie.Refresh();

            CommodityCode.Text = TF.CN;
            unitLabel.Text = TF.jednostka;


            if (unitLabel.Text == "")
            {
                SupplementaryQuantity.Enabled = false;
                SupplementaryQuantity.Text = "";
            }
            else SupplementaryQuantity.Enabled = true;


            if (bindingSource.Count != 0) Towary[bindingSource.Position].Column14 = CommodityCode.Text;

            if (!SpecialCodeSet.ContainsKey(CommodityCode.Text) & !NoSurchargeCodes.ContainsKey(CommodityCode.Text))
            {
                GoodsDescription.Text = TF.opis;
                GoodsDescription.Focus();
            }

        }



        private void p18_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Decimal ind = Decimal.Parse("0" + SupplementaryQuantity.Text);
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
                Decimal ind = Decimal.Parse("0" + NetMass.Text);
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

                Decimal ind = Decimal.Parse("0" + InvoiceValue.Text);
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
                Decimal ind = Decimal.Parse("0" + StatisticalValue.Text);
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

            string A = "";
            string B = "";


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
                        A = "Od 01.01.2020 kod DAT nie może być stosowany. Użyj kodu DPU.";
                        B = "From 01.01.2020 DAT code can not be used. Use DPU code.";
                    }

                if (DeliveryTerms.Text.Length > 2)
                    if (DeliveryTerms.Text.Substring(0, 3) == "DPU" & PeriodYear.Value < 2020)
                    {
                        e.Cancel = true;
                        A = "Dla zgłoszeń przed 01.01.2020 kod DPU nie może być stosowany. Użyj kodu DAT.";
                        B = "For declarations before 01.01.2020 DPU code can not be used. Use DAT code.";
                    }

            }

            if (e.Cancel)
                if (IsPolish)
                    MessageBox.Show("Nieprawidłowa wartość. " + A);
                else
                    MessageBox.Show("Invalid value. " + B);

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




                if (SpecialCodeSet.ContainsKey(Towary[bindingSource.Position].Column14) | ExceededProcedureCodes.ContainsKey(Towary[bindingSource.Position].Column13))
                    StatisticalValue.Enabled = true;
                else
                    if (notExceededMenuItem.Checked)
                {
                    StatisticalValue.Text = "";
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

    }
}
