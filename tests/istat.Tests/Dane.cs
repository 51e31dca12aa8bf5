using System.Windows.Forms;
using static istat.Tests.Okna;

namespace istat.Tests
{
    // A complete import declaration for March 2026 that the checks accept.
    static class Dane
    {
        public static DeklF Wypelniona()
        {
            DeklF f = null;
            Odpowiadaj(() =>
            {
                f = new DeklF();
                f.Show();
                Pole<NumericUpDown>(f, "PeriodYear").Value = 2026;
                Pole<NumericUpDown>(f, "PeriodMonth").Value = 3;
                Pole<RadioButton>(f, "typDekl_P").Checked = true;
                Pole<CheckBox>(f, "wlasnyA").Checked = true;
                Tekst(f, "email", "firma@example.pl");
                Tekst(f, "DeclarationNumber", "1");
                Tekst(f, "ObligedPartyName", "Firma Handlowa Sp. z o.o.");
                Tekst(f, "ObligedPartyStreet", "ul. Długa 1");
                Tekst(f, "ObligedPartyPostalCode", "00-001");
                Tekst(f, "ObligedPartyCity", "Warszawa");
                Tekst(f, "ObligedPartyTaxId", "5260250274");
                Tekst(f, "ObligedPartyRegon", "012345675");
                Tekst(f, "ContactName", "Jan Kowalski");
                Tekst(f, "ContactPhone", "221234567");
                Tekst(f, "Miejscowosc", "Warszawa");
                Tekst(f, "Data", "2026-04-10");
                Towar("Laptop", "DE", "11", "84713000", "CN", "5", "3", "9000", f);
            });
            return f;
        }

        public static void Tekst(DeklF f, string pole, string tekst)
        {
            Pole<Control>(f, pole).Text = tekst;
        }

        public static Towar Towar(string p10, string p11, string p13, string p14, string p16, string p17, string p18, string p19, DeklF f)
        {
            Towar t = new Towar();
            t.Column10 = p10; t.Column11 = p11; t.Column13 = p13; t.Column14 = p14;
            t.Column16 = p16; t.Column17 = p17; t.Column18 = p18; t.Column19 = p19;
            Pole<TowaryC>(f, "Towary").Add(t);
            Pole<BindingSource>(f, "bindingSource").ResetBindings(false);
            return t;
        }

        public static BledyF OknoBledow()
        {
            BledyF okno = null;
            foreach (Form o in Application.OpenForms)
                if (o is BledyF) okno = (BledyF)o;
            return okno;
        }

        public static ListView.ListViewItemCollection Bledy()
        {
            BledyF okno = OknoBledow();
            return okno == null ? null : Pole<ListView>(okno, "listaBledow").Items;
        }

        public static void Zamknij(DeklF f)
        {
            foreach (Form o in new System.Collections.ArrayList(Application.OpenForms))
                if (o is BledyF) o.Dispose();
            Okna.Ustaw(f, "HasChanges", false);
            f.Dispose();
        }
    }
}
