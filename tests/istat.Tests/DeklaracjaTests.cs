using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static istat.Tests.Okna;

namespace istat.Tests
{
    public class DeklaracjaTests
    {
        [Fact]
        public void GoodsItemsAreStoredByTheEditorsAndShownAgain()
        {
            DeklF f = Nowa();
            Odpowiadaj(() =>
            {
                Pole<TabControl>(f, "Tab").SelectedIndex = 1;
                BindingNavigator nawigator = Pole<BindingNavigator>(f, "bindingNavigator");
                nawigator.AddNewItem.PerformClick();
                Wpisz(f, "GoodsDescription", "Laptop");
                Wpisz(f, "DestinationCountry", "de");
                Wpisz(f, "PartnerVatNumber", "DE123456789");
                Wpisz(f, "rbNotatki", "faktura 1/2026");
                Wpisz(f, "NetMass", "2,5");
                nawigator.AddNewItem.PerformClick();
                Wpisz(f, "GoodsDescription", "Biurko");
                nawigator.MoveFirstItem.PerformClick();
            });
            Assert.Empty(Komunikaty);
            TowaryC towary = Pole<TowaryC>(f, "Towary");
            Assert.Equal("Laptop", towary[0].Column10);
            Assert.Equal("DE", towary[0].Column11);
            Assert.Equal("DE123456789", towary[0].Column22);
            Assert.Equal("faktura 1/2026", towary[0].notatki);
            Assert.Equal("2,5", towary[0].Column17);
            Assert.Equal("Biurko", towary[1].Column10);
            Assert.Equal("Laptop", Pole<Control>(f, "GoodsDescription").Text);
            Assert.StartsWith("DE - ", Pole<Control>(f, "DestinationCountry").Text);
            Assert.Equal("faktura 1/2026", Pole<Control>(f, "rbNotatki").Text);
            ToolStripItem usun = Pole<BindingNavigator>(f, "bindingNavigator").Items.Cast<ToolStripItem>().First(i => i.ToolTipText == "Delete");
            Assert.True(usun.Enabled);
            usun.PerformClick();
            Assert.Equal("Biurko", towary.Single().Column10);
            f.Dispose();
        }

        [Fact]
        public void OwnNumberIsComposedAndTheHeaderHandlersCheck()
        {
            DeklF f = Dane.Wypelniona();
            Assert.Equal("26IST03P11", Pole<Control>(f, "ownNumberText").Text);
            Assert.False(Pole<Control>(f, "DeclarationVersion").Enabled);
            Odpowiadaj(() => Wpisz(f, "DeclarationNumber", "abc"), DialogResult.OK);
            Assert.Equal(new[] { "Nieprawidłowa wartość" }, Komunikaty);
            Dane.Tekst(f, "DeclarationNumber", "2");
            Odpowiadaj(() => Wpisz(f, "OfficeCode", "123456"), DialogResult.OK);
            Assert.Equal(new[] { "Nieprawidłowa wartość" }, Komunikaty);
            Dane.Zamknij(f);
        }

        [Fact]
        public void TariffTreePutsTheCodeAndItsUnit()
        {
            DeklF f = Dane.Wypelniona();
            Pole<TabControl>(f, "Tab").SelectedIndex = 1;
            Action<Form> wybierz = okno =>
            {
                TreeView drzewo = ((TaryfaF)okno).taryfaTree;
                drzewo.SelectedNode = Znajdz(drzewo.Nodes, "8471 41 00");
                Pole<Button>(okno, "button1").PerformClick();
            };
            Odpowiadaj(() => Pole<Button>(f, "taryfaBtn").PerformClick(), (Action<Form>)(okno => okno.Close()));
            Assert.Equal("84713000", Pole<TowaryC>(f, "Towary")[0].Column14);
            Odpowiadaj(() => Pole<Button>(f, "taryfaBtn").PerformClick(), wybierz);
            Assert.Equal("84714100", Pole<Control>(f, "CommodityCode").Text);
            Assert.Equal("[p/st - ilość sztuk]", Pole<Control>(f, "unitLabel").Text);
            Assert.True(Pole<Control>(f, "SupplementaryQuantity").Enabled);
            Assert.Equal("84714100", Pole<TowaryC>(f, "Towary")[0].Column14);
            Assert.True(f.Enabled);
            Dane.Towar("Biurko", "DE", "11", "94033011", "CN", "30", "", "500", f);
            Pole<BindingSource>(f, "bindingSource").MoveLast();
            Action<Form> naglowek = okno =>
            {
                TreeView drzewo = ((TaryfaF)okno).taryfaTree;
                drzewo.SelectedNode = Znajdz(drzewo.Nodes, "9403 ");
                Pole<Button>(okno, "button1").PerformClick();
            };
            Odpowiadaj(() => Pole<Button>(f, "taryfaBtn").PerformClick(), naglowek);
            Assert.Equal("94033011", Pole<TowaryC>(f, "Towary")[1].Column14);
            Assert.Equal("Biurko", Pole<TowaryC>(f, "Towary")[1].Column10);
            Assert.Equal("", Pole<Control>(f, "unitLabel").Text);
            Dane.Zamknij(f);
        }

        static TreeNode Znajdz(TreeNodeCollection wezly, string poczatek)
        {
            foreach (TreeNode w in wezly)
            {
                if (w.Text.StartsWith(poczatek)) return w;
                TreeNode z = Znajdz(w.Nodes, poczatek);
                if (z != null) return z;
            }
            return null;
        }

        [Fact]
        public void CheckListsNothingOnAGoodDeclaration()
        {
            DeklF f = Dane.Wypelniona();
            Kliknij(f, "sprawdźToolStripMenuItem");
            Assert.Empty(Dane.Bledy());
            Dane.Zamknij(f);
        }

        [Fact]
        public void CheckListsFaultsOfHeaderAndGoods()
        {
            DeklF f = Dane.Wypelniona();
            Dane.Tekst(f, "ObligedPartyTaxId", "5260250275");
            Dane.Tekst(f, "ObligedPartyRegon", "012345678");
            Dane.Tekst(f, "ContactName", "");
            Dane.Tekst(f, "RepresentativeName", "Biuro Rachunkowe");
            Dane.Tekst(f, "RepresentativeStreet", "ul. Krótka 2");
            Dane.Tekst(f, "RepresentativeCity", "Kraków");
            Dane.Tekst(f, "RepresentativeTaxId", "5260250274");
            Dane.Towar("Ser", "US", "11", "04069099", "NL", "10", "", "100", f);
            Kliknij(f, "sprawdźToolStripMenuItem");
            string[] bledy = Dane.Bledy().Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray();
            Assert.Contains("0 P4 Nieprawidłowy NIP", bledy);
            Assert.Contains("0 P4 Nieprawidłowy REGON", bledy);
            Assert.Contains("0 P21 Imię i nazwisko wypełniającego nie może być puste", bledy);
            Assert.Contains("2 P11 Wartość spoza słownika", bledy);
            Assert.Contains("2 P14 Kod CN spoza drzewa taryfy (w danym roku sprawozdawczym)", bledy);
            Assert.Contains("0 P5 Pole \"Kod pocztowy\" nie może być puste", bledy);
            Assert.Equal(6, bledy.Length);
            Kliknij(f, "nowyToolStripMenuItem", DialogResult.No);
            Assert.Equal(0, Pole<NumericUpDown>(f, "PeriodMonth").Value);
            Kliknij(f, "sprawdźToolStripMenuItem");
            Assert.Contains("Nie wybrany miesiąc, za który składane jest zgłoszenie", Dane.Bledy().Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            Dane.Zamknij(f);
        }

        [Fact]
        public void ThresholdSwitchesFieldsChecksAndMerge()
        {
            DeklF f = Dane.Wypelniona();
            Assert.False(Pole<Control>(f, "DeliveryTerms").Enabled);
            Kliknij(f, "exceededMenuItem");
            Assert.True(Pole<RadioButton>(f, "exceededRadio").Checked);
            Assert.False(Pole<ToolStripMenuItem>(f, "notExceededMenuItem").Checked);
            Assert.True(Pole<Control>(f, "DeliveryTerms").Enabled);
            Assert.True(Pole<Control>(f, "StatisticalValue").Enabled);
            Kliknij(f, "sprawdźToolStripMenuItem");
            string[] pola = Dane.Bledy().Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
            Assert.Equal(new[] { "P12", "P15", "P20" }, pola);
            Kliknij(f, "notExceededMenuItem");
            Assert.True(Pole<ToolStripMenuItem>(f, "notExceededMenuItem").Checked);
            Assert.False(Pole<Control>(f, "TransportMode").Enabled);
            Dane.Zamknij(f);
        }

        [Fact]
        public void MergedDeclarationJoinsItemsWithTheSameFields()
        {
            DeklF f = Dane.Wypelniona();
            Towar drugi = Dane.Towar("Laptop 2", "DE", "11", "84713000", "CN", "2,4", "1", "1000,6", f);
            drugi.Column15 = "3";
            Dane.Towar("Biurko", "FR", "11", "94033011", "PL", "30", "", "500", f);
            Odpowiadaj(() => Pole<TabControl>(f, "Tab").SelectedIndex = 2);
            TowaryC zgloszone = Pole<TowaryC>(f, "DeklTow");
            Assert.Equal(2, zgloszone.Count);
            Assert.Equal("1 = 1 + 2", zgloszone[0].scalanie);
            Assert.Equal("7", zgloszone[0].Column17);
            Assert.Equal("4", zgloszone[0].Column18);
            Assert.Equal("10001", zgloszone[0].Column19);
            Assert.Equal("-", zgloszone[0].Column15);
            Assert.Equal("-", zgloszone[1].Column18);
            Assert.Equal("10501", Pole<Control>(f, "totalAmountBox").Text);
            Assert.Equal("-", Pole<Control>(f, "totalStatisticalValueBox").Text);
            Assert.Equal("2", Pole<Control>(f, "lineCountBox").Text);
            Assert.Equal(2, Pole<DataGridView>(f, "declaredGoodsGrid").Rows.Count);
            Dane.Zamknij(f);
        }

        [Fact]
        public void ExportMergesOnlyItemsOfTheSamePartner()
        {
            DeklF f = Dane.Wypelniona();
            Pole<RadioButton>(f, "typDekl_W").Checked = true;
            Pole<TowaryC>(f, "Towary")[0].Column22 = "DE111111111";
            Dane.Towar("Laptop", "DE", "11", "84713000", "CN", "5", "3", "9000", f).Column22 = "DE222222222";
            Odpowiadaj(() => Pole<TabControl>(f, "Tab").SelectedIndex = 2);
            Assert.Equal(2, Pole<TowaryC>(f, "DeklTow").Count);
            Assert.Equal("DE222222222", Pole<TowaryC>(f, "DeklTow")[1].Column22);
            Dane.Zamknij(f);
        }

        [Fact]
        public void ZeroDeclarationClosesTheGoodsTabsAndIsCheckedWithoutGoods()
        {
            DeklF f = Dane.Wypelniona();
            Dane.Towar("", "", "", "", "", "", "", "", f);
            Pole<CheckBox>(f, "zerowa").Checked = true;
            Odpowiadaj(() => Pole<TabControl>(f, "Tab").SelectedIndex = 1, DialogResult.OK);
            Assert.Equal(new[] { "Zakładka niedostępta. Wybrano zgłoszenie 'zerowe' (bez towarów)." }, Komunikaty);
            Assert.Equal(0, Pole<TabControl>(f, "Tab").SelectedIndex);
            Kliknij(f, "sprawdźToolStripMenuItem");
            Assert.Empty(Dane.Bledy());
            Dane.Zamknij(f);
        }

        [Theory]
        [InlineData("5260250274", true)]
        [InlineData("5260250275", false)]
        [InlineData("526025027", false)]
        [InlineData("123456789A", false)]
        public void NipHasTenDigitsAndAChecksum(string nip, bool dobry)
        {
            DeklF f = Nowa();
            Assert.Equal(dobry, (bool)Wywolaj(f, "CheckNip", nip));
            f.Dispose();
        }

        [Theory]
        [InlineData("012345675", true)]
        [InlineData("012345678", false)]
        [InlineData("12345678512347", true)]
        [InlineData("12345678512348", false)]
        [InlineData("1234567", false)]
        public void RegonHasNineOrFourteenDigitsAndAChecksum(string regon, bool dobry)
        {
            DeklF f = Nowa();
            Assert.Equal(dobry, (bool)Wywolaj(f, "CheckRegon", regon));
            f.Dispose();
        }

        internal static DeklF Nowa()
        {
            DeklF f = new DeklF();
            f.Show();
            Application.DoEvents();
            return f;
        }

        internal static void Wpisz(DeklF f, string pole, string tekst)
        {
            Control c = Pole<Control>(f, pole);
            c.Focus();
            c.Text = tekst;
            f.SelectNextControl(c, true, true, true, true);
            Application.DoEvents();
        }
    }
}
