/*
 * Builds the main form from scratch and checks its start-up state. There must be no messages, the
 * default office code, the current year as the period, loaded transaction types, a tariff heading
 * for this year, three tabs and the original declaration kind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static istat.Tests.Okna;

namespace istat.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsWithDictionariesTariffAndDefaults()
        {
            DeklF f = null;
            Odpowiadaj(() => f = new DeklF());
            Assert.Empty(Komunikaty);
            Assert.Equal("420000", Pole<ComboBox>(f, "OfficeCode").Text);
            Assert.Equal(DateTime.Now.Year, (int)Pole<NumericUpDown>(f, "PeriodYear").Value);
            Assert.NotEmpty(Pole<ComboBox>(f, "TransactionType").Items);
            Assert.Contains("TARYFA " + DateTime.Now.Year, Pole<List<string>>(f, "TariffLines"));
            Assert.Equal(3, Pole<TabControl>(f, "Tab").TabPages.Count);
            Assert.True(Pole<RadioButton>(f, "KindOriginal").Checked);
            f.Dispose();
        }
    }
}
