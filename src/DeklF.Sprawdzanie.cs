/*
 * Checks a declaration form and its goods rows, and loads the XML code lists the form relies on.
 * ValidateHeader and ValidateGoods return their findings as a Bledy collection. Each finding is a
 * Dodaj call with a row (0 for the header, 1-based for goods), a field code and a message chosen
 * by IsPolish. ValidateGoods reads several lookup tables that must already be filled. An empty
 * table makes every non-empty coded value be reported as out of the dictionary. sl_plik2sl fills
 * such a table from an XML file, FillComboFromDictionary shows one in a combo box, and the
 * binding-source handlers toggle the goods and correction group boxes and call wczytaj.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;

namespace istat
{
	public partial class DeklF : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs every header check in turn and collects every failure rather than stopping at the
        /// first, so the caller gets the full list at once. All findings use row 0. The second
        /// argument is the box code ("P1", "P4", "P5", "P21") or "-" for fields that have no
        /// numbered box.
        /// </summary>
        public Bledy ValidateHeader()
		{
			Bledy Bl = new Bledy();

			// Together with the next check, each e-mail state gives one message: an empty address
			// only reports "empty", and a non-empty address failing isEmail only reports
			// "invalid".
			if (!isEmail(email.Text) & email.Text != "")
				if (IsPolish)
					Bl.Dodaj(0, "-", "Niepoprawny adres E-mail dla przesyłania informacji zwrotnych");
				else
					Bl.Dodaj(0, "-", "Bad return e-mail address");
                                                                  
			if (email.Text == "")
				if (IsPolish)
					Bl.Dodaj(0, "-", "Adres E-mail dla przesyłania informacji zwrotnych nie może byc pusty");
				else
					Bl.Dodaj(0, "-", "Return e-mail address can not be empty");

            // Each required text field is compared with the empty string exactly, so a value of
            // spaces counts as filled.
            if (ownNumberText.Text == "")
				if (IsPolish)
					Bl.Dodaj(0, "-", "Pole \"Nr własny\" nie może być puste");
				else
					Bl.Dodaj(0, "-", "The field \"Own identification number\" can not be empty");

			// A month value of 0 means no month was chosen; the period comparison further down
			// also depends on a real month.
			if (PeriodMonth.Value == 0)
				if (IsPolish)
					Bl.Dodaj(0, "P1", "Nie wybrany miesiąc, za który składane jest zgłoszenie");
				else
					Bl.Dodaj(0, "P1", "Month for reporting period is not selected");

            // This and the next check tie the version text to the declaration kind. An original
            // must have exactly "1", and any other kind must not. The comparison is on text, so
            // "01" is not "1": an original with "01" is flagged here, while a non-original with
            // "01" passes.
            if (KindOriginal.Checked & (DeclarationVersion.Text != "1"))
				if (IsPolish)
					Bl.Dodaj(0, "P1", "Jeżeli w polu 2 podano \"Zgłoszenie\" to numer wersji zgłoszenia musi być 1");
				else
					Bl.Dodaj(0, "P1", "If field 2 is \"Declaration\" , the version number of the declaration must be 1"); 
                                                                                                                      
			if (!KindOriginal.Checked & (DeclarationVersion.Text == "1"))
				if (IsPolish)
					Bl.Dodaj(0, "P1", "Jeżeli w polu 2 nie podano \"Zgłoszenie\" to numer wersji zgłoszenia musi być różny od 1");
				else
					Bl.Dodaj(0, "P1", "If in field 2 is not entered \"Declaration\", the version number of the declaration must not be '1'"); 

			if (DeclarationNumber.Text == "")
				if (IsPolish)
					Bl.Dodaj(0, "P1", "Nr zgłoszenia nie może byc pusty");
				else
					Bl.Dodaj(0, "P1", "The declaration number can not be empty");

			// Field-by-field emptiness checks for the office code, obliged party and contact
			// person. NIP and REGON are only passed to CheckNip and CheckRegon when non-empty, so
			// an empty number gives only the "empty" message (or, for REGON, nothing).
			if (OfficeCode.Text == "") if (IsPolish) Bl.Dodaj(0, "P3", "Kod izby celnej nie może byc pusty"); else Bl.Dodaj(0, "P3", "Customs Chamber code can not be empty");
			if (ObligedPartyName.Text == "") if (IsPolish) Bl.Dodaj(0, "P4", "Nazwa nie może być pusta"); else Bl.Dodaj(0, "P4", "Name can not be empty");
			if (ObligedPartyStreet.Text == "") if (IsPolish) Bl.Dodaj(0, "P4", "Pole \"Ulica, nr domu\" nie może byc puste"); else Bl.Dodaj(0, "P4", "The field \"Street, building number\" can not be empty");
			if (ObligedPartyTaxId.Text == "") if (IsPolish) Bl.Dodaj(0, "P4", "NIP nie może byc pusty"); else Bl.Dodaj(0, "P4", "NIP (VAT) number can not be empty");
			if ((!CheckNip(ObligedPartyTaxId.Text)) & ObligedPartyTaxId.Text != "") if (IsPolish) Bl.Dodaj(0, "P4", "Nieprawidłowy NIP"); else Bl.Dodaj(0, "P4", "Invalid NIP (VAT) number");
			if (!CheckRegon(ObligedPartyRegon.Text) & ObligedPartyRegon.Text != "") if (IsPolish) Bl.Dodaj(0, "P4", "Nieprawidłowy REGON"); else Bl.Dodaj(0, "P4", "Invalid REGON number");
			if (ObligedPartyCity.Text == "") if (IsPolish) Bl.Dodaj(0, "P4", "Pole \"Miejscowość\" nie może być puste"); else Bl.Dodaj(0, "P4", "The field \"Place\" can not be empty");
			if (ContactName.Text == "") if (IsPolish) Bl.Dodaj(0, "P21", "Imię i nazwisko wypełniającego nie może być puste"); else Bl.Dodaj(0, "P21", "Name can not be empty");
			if (ContactPhone.Text == "") if (IsPolish) Bl.Dodaj(0, "P21", "Nr telefonu nie może być pusty"); else Bl.Dodaj(0, "P21", "The telephone number can not be empty");
			if (Miejscowosc.Text == "") if (IsPolish) Bl.Dodaj(0, "-", "Pole \"Miejscowość\" nie może byc puste"); else Bl.Dodaj(0, "-", "The field \"Place\" can not be empty");
			// The contact e-mail is optional: only a non-empty value that fails isEmail is
			// reported.
			if (!isEmail(ContactEmail.Text) & ContactEmail.Text != "") if (IsPolish) Bl.Dodaj(0, "P21", "Pole \"E-mail\" jest niepoprawne"); else Bl.Dodaj(0, "P21", "The field \"E-mail\" is not a valid e-mail address");
			// The parse result is discarded; the call only tests that Data.Text can be read as a
			// date under the current culture settings.
			try
			{
				DateTime.Parse(Data.Text);
			}
			catch (Exception)
			{
				if (IsPolish)
					Bl.Dodaj(0, "-", "Pole \"Data\" jest błędne lub ma niewłasciwy format");
				else
					Bl.Dodaj(0, "-", "The field \"Date\" is invalid or has invalid format");
			}
			// Builds the first day of the reporting period as text, e.g. year 2023 and month 5
			// give "2023-5-01". A filling date earlier than that day is reported. Any parse
			// failure here is ignored: a bad date was already reported above, and a month of 0
			// already raised the P1 message.
			try
			{
				if (DateTime.Parse(Data.Text) < DateTime.Parse(PeriodYear.Value.ToString() + "-" + PeriodMonth.Value.ToString() + "-01"))
					if (IsPolish)
						Bl.Dodaj(0, "P1", "Okres sprawozdawczy nie może być późniejszy niż data wypełnienia deklaracji");
					else
						Bl.Dodaj(0, "P1", "The reporting period can not be later then filling date");
			}
			catch (Exception)
			{

			}

			// At least one of the import/export radio buttons must be checked.
			if (!typDekl_P.Checked & !typDekl_W.Checked)
				if (IsPolish)
					Bl.Dodaj(0, "-", "Nie wybrano typu zgłoszenia (Przywóz/Wywóz)");
				else
					Bl.Dodaj(0, "-", "Not selected a type of declaration (Import/Export)");

			// Only the obliged party's postal code is checked for being empty; its format is not
			// checked here.
			if (ObligedPartyPostalCode.Text.Length == 0) if (IsPolish) Bl.Dodaj(0, "P4", "Kod pocztowy nie może być pusty"); else Bl.Dodaj(0, "P4", "The postal code must not be empty");

			// The representative postal code is treated as blank when its text is exactly "  -".
			// Otherwise it must be six characters and pass jest_numerem once dashes are removed.
			// For example, "00-950" becomes "00950" and passes, while "0-950" fails on length.
			if ((RepresentativePostalCode.Text.Length != 6 | !jest_numerem(RepresentativePostalCode.Text.Replace("-", ""))) & RepresentativePostalCode.Text != "  -")
				if (IsPolish)
					Bl.Dodaj(0, "P5", "Kod pocztowy musi składać się z pięciu cyfr");
				else
					Bl.Dodaj(0, "P5", "The postal code must cointain five digits");

			// Box 5 is all-or-nothing. Joining all representative fields (with the blank postal
			// mask removed) gives a non-empty string as soon as any one field is filled. Each of
			// them then becomes required.
			if (RepresentativeName.Text + RepresentativeStreet.Text + RepresentativePostalCode.Text.Replace("  -", "") + RepresentativeCity.Text + RepresentativeTaxId.Text + RepresentativeRegon.Text != "")
			{
				if (RepresentativeName.Text == "") if (IsPolish) Bl.Dodaj(0, "P5", "Pole \"Nazwa\" nie może być puste"); else Bl.Dodaj(0, "P5", "The field \"Name\" can not be empty");
				if (RepresentativeStreet.Text == "") if (IsPolish) Bl.Dodaj(0, "P5", "Pole \"Ulica...\" nie może być puste"); else Bl.Dodaj(0, "P5", "The field \"Street...\" can not be empty");
				if (RepresentativePostalCode.Text == "  -") if (IsPolish) Bl.Dodaj(0, "P5", "Pole \"Kod pocztowy\" nie może być puste"); else Bl.Dodaj(0, "P5", "The field \"Postal code\" can not be empty");
				if (RepresentativeCity.Text == "") if (IsPolish) Bl.Dodaj(0, "P5", "Pole \"Miejscowość\" nie może być puste"); else Bl.Dodaj(0, "P5", "The field \"Place\" can not be empty");
				if (RepresentativeTaxId.Text == "") if (IsPolish) Bl.Dodaj(0, "P5", "Pole \"NIP\" nie może być puste"); else Bl.Dodaj(0, "P5", "The field \"NIP\" can not be empty");
				if (!CheckNip(RepresentativeTaxId.Text) & RepresentativeTaxId.Text != "") if (IsPolish) Bl.Dodaj(0, "P5", "Nieprawidłowy NIP"); else Bl.Dodaj(0, "P5", "Invalid NIP (VAT) number");
				if (!CheckRegon(RepresentativeRegon.Text) & RepresentativeRegon.Text != "") if (IsPolish) Bl.Dodaj(0, "P5", "Nieprawidłowy REGON"); else Bl.Dodaj(0, "P5", "Invalid REGON number");
			}

			// A representative with the same non-empty NIP, or the same non-empty REGON, as the
			// obliged party is reported. In that case box 5 is expected to stay empty.
			if ((ObligedPartyTaxId.Text == RepresentativeTaxId.Text & ObligedPartyTaxId.Text != "") | (ObligedPartyRegon.Text == RepresentativeRegon.Text & ObligedPartyRegon.Text != ""))
				if (IsPolish)
					Bl.Dodaj(0, "P5", "W przypadku, gdy podmiot zobowiązany jest tym samym podmiotem, co zgłaszający - pola 5 się nie wypełnia");
				else
					Bl.Dodaj(0, "P5", "If the trader is the same entity as the applicant - box 5 must not be filled");

			return Bl;
		}


        /// <summary>
        /// Checks each goods row and reports findings under the row's 1-based position, so row
        /// index 0 gives row 1. The progress bar runs from 0 to the row count and is hidden again
        /// when the loop ends. Rules depend on the CN code in Column14 and its lookup tables, on
        /// the threshold menu items, on import/export, and on PeriodYear and PeriodMonth.
        /// </summary>
        public Bledy ValidateGoods(TowaryC towary)
		{
			Bledy Bl = new Bledy();
			Towar twr;
			// Maximum is set to the row count, and PerformStep advances the bar once per row.
			progressBar.Maximum = towary.Count;
			progressBar.Value = 0;
            progressBar.Visible = true;

            for (int n = 0; n < towary.Count; n++)
            {
                progressBar.PerformStep();

                twr = towary[n];

                // A row is checked only if it is new or a correction, or if the whole declaration
                // is an original or a replacement. Any other row is skipped without findings.
                if (twr.IsNew | twr.korekta | KindOriginal.Checked | KindReplacement.Checked)
                {

                    //P10
                    if (NoValueCodes.ContainsKey(twr.Column14) & twr.Column10.Length > 0) if (IsPolish) Bl.Dodaj(n + 1, "P10", "W przypadku kodu towarowego " + twr.Column14 + " pole 10 powinno być puste"); else Bl.Dodaj(n + 1, "P10", "If tariff code is " + twr.Column14 + " the field number 10 must be empty");
                    // With the check just above, a CN code listed in NoValueCodes requires field
                    // 10 to be empty; any other code requires it to be filled.
                    if (twr.Column10 == "" & !NoValueCodes.ContainsKey(twr.Column14)) if (IsPolish) Bl.Dodaj(n + 1, "P10", "Pole 10 nie może być puste"); else Bl.Dodaj(n + 1, "P10", "The field number 10 can not be empty");


                    // The length guard keeps Substring(0, 2) from throwing on a one-character
                    // value; the same guard pattern is used for every prefix check below.
                    if (twr.Column11.Length > 1)
                        if (twr.Column11.Substring(0, 2) == "PL") if (IsPolish) Bl.Dodaj(n + 1, "P11", "Wartość \"PL\" nie jest dozwolona jako kraj przeznaczenia/wysyłki"); else Bl.Dodaj(n + 1, "P11", "The Value \"PL\" is not allowed as a country of destignation / consignment");


                    // With field 11 empty, the other field-11 checks add nothing; the dictionary
                    // check at the end skips empty values.
                    if (twr.Column11 == "") if (IsPolish) Bl.Dodaj(n + 1, "P11", "Pole 11 nie może być puste"); else Bl.Dodaj(n + 1, "P11", "The field number 11 can not be empty");
                    //P12
                    if (NoValueCodes.ContainsKey(twr.Column14) & twr.Column12.Length > 0 & notExceededMenuItem.Checked) if (IsPolish) Bl.Dodaj(n + 1, "P12", "W przypadku kodu towarowego " + twr.Column14 + " pole 12 powinno być puste"); else Bl.Dodaj(n + 1, "P12", "If tariff code is " + twr.Column14 + ", the field number 12 must be empty");
                    else
                      if (exceededMenuItem.Checked & twr.Column12 == "" & !NoValueCodes.ContainsKey(twr.Column14)) if (IsPolish) Bl.Dodaj(n + 1, "P12", "W przypadku ustawienia progu statystycznego podmiotu na szczegółowy pole 12 nie może być puste "); else Bl.Dodaj(n + 1, "P12", "If the statistical threshold is set as 'Detailed' the field number 12 can not be empty");
                    //from 2020 
                    if (twr.Column12.Length>2 & !notExceededMenuItem.Checked)
                    {
                        // Field 12 must hold at least three characters and the threshold must not
                        // be "not exceeded". Then a DAT prefix is rejected for reporting years
                        // after 2019 and a DPU prefix for years before 2020.
                        if (twr.Column12.Substring(0, 3) == "DAT" & PeriodYear.Value>2019) { 
                            if (IsPolish) Bl.Dodaj(n + 1, "P12", "Od 01.01.2020 kod DAT nie może być stosowany. Użyj kodu DPU."); 
                            else Bl.Dodaj(n + 1, "P12", "From 01.01.2020 DAT code can not be used. Use DPU code."); }
                        if (twr.Column12.Substring(0, 3) == "DPU" & PeriodYear.Value<2020)
                        {
                            if (IsPolish) Bl.Dodaj(n + 1, "P12", "Dla zgłoszeń przed 01.01.2020 kod DPU nie może być stosowany. Użyj kodu DAT.");
                            else Bl.Dodaj(n + 1, "P12", "For declarations before 01.01.2020 DPU code can not be used. Use DAT code.");
                        }
                    }

                    //P13
                    if (NoValueCodes.ContainsKey(twr.Column14) & twr.Column13.Length > 0) if (IsPolish) Bl.Dodaj(n + 1, "P13", "W przypadku kodu towarowego " + twr.Column14 + " pole 13 powinno być puste"); else Bl.Dodaj(n + 1, "P13", "If tariff code is " + twr.Column14 + ", the field number 13 must be empty");
                    // Field 13 follows the same NoValueCodes rule as field 10: empty for listed CN
                    // codes, filled otherwise.
                    if (!NoValueCodes.ContainsKey(twr.Column14) & twr.Column13.Length == 0) if (IsPolish) Bl.Dodaj(n + 1, "P13", "Pole 13 nie może być puste"); else Bl.Dodaj(n + 1, "P13", "The field number 13 must not be empty");
                    //P14
                    if (twr.Column14 == "") if (IsPolish) Bl.Dodaj(n + 1, "P14", "Pole 14 nie może być puste"); else Bl.Dodaj(n + 1, "P14", "The field number 14 can not be empty");
                    //P15
                    if (NoValueCodes.ContainsKey(twr.Column14) & twr.Column15.Length > 0 & notExceededMenuItem.Checked) if (IsPolish) Bl.Dodaj(n + 1, "P15", "W przypadku kodu towarowego " + twr.Column14 + " pole 15 powinno być puste"); else Bl.Dodaj(n + 1, "P15", "If tariff code is " + twr.Column14 + ", the field number 15 must be empty");
                    else
                      if (exceededMenuItem.Checked & twr.Column15 == "" & !NoValueCodes.ContainsKey(twr.Column14)) if (IsPolish) Bl.Dodaj(n + 1, "P15", "W przypadku ustawienia progu statystycznego podmiotu na szczegółowy pole 15 nie może być puste"); else Bl.Dodaj(n + 1, "P15", "If the statistical threshold is set as 'Detailed', the field number 15 can not be empty");
                    //P16
                    if (typDekl_P.Checked & NoValueCodes.ContainsKey(twr.Column14) & twr.Column16 != "") if (IsPolish) Bl.Dodaj(n + 1, "P16", "W przypadku kodu towarowego " + twr.Column14 + " pole 16 powinno być puste"); else Bl.Dodaj(n + 1, "P16", "If tariff code is " + twr.Column14 + " the field number 16 must be empty");
                    else
                      if ((typDekl_P.Checked | PeriodYear.Value>2021) & twr.Column16 == "" & !NoValueCodes.ContainsKey(twr.Column14)) if (IsPolish) Bl.Dodaj(n + 1, "P16", "Pole 16 w zgłoszeniu [przywozowym] lub [wywozowym od roku 2022] nie może być puste"); else Bl.Dodaj(n + 1, "P16", "In case of [import decraration] or [export declaration from 2022 year], the field number 16 can not be empty");

                    //P17
                    if (twr.Column17 == "" & !NoValueCodes.ContainsKey(twr.Column14)) if (IsPolish) Bl.Dodaj(n + 1, "P17", "Pole 17 nie może być puste"); else Bl.Dodaj(n + 1, "P17", "The field number 17 can not be empty");
                    // Field 17 follows the NoValueCodes rule in both directions.
                    if (twr.Column17 != "" & NoValueCodes.ContainsKey(twr.Column14)) if (IsPolish) Bl.Dodaj(n + 1, "P17", "Dla kodu towarowego " + twr.Column14 + " pole 17 powinno być puste"); else Bl.Dodaj(n + 1, "P17", "If tariff code is " + twr.Column14 + ", the field number 17 must be empty");

                    // jm and opis start empty and are passed by ref. If CheckCnCode leaves jm
                    // empty, the supplementary-unit rule below cannot fire.
                    string jm = "";
                    string opis = "";
                    // A false return from CheckCnCode reports the CN code as outside the tariff
                    // tree. jm is still examined afterwards.
                    if (!CheckCnCode(twr.Column14, ref jm, ref opis))
                        if (IsPolish) Bl.Dodaj(n + 1, "P14", "Kod CN spoza drzewa taryfy (w danym roku sprawozdawczym)"); else Bl.Dodaj(n + 1, "P14", "The CN code is out of tariff tree (in the specified reporting year)");
                    // A non-empty jm from the CN check means field 18 must be filled.
                    if (jm != "" & twr.Column18 == "")
                        if (IsPolish) Bl.Dodaj(n + 1, "P18", "Dla kodu towarowego " + twr.Column14 + " należy podać uzup. jedn. miary"); else Bl.Dodaj(n + 1, "P18", "If tariff code is " + twr.Column14 + ", the supplementary unit measure must be filled");

                    // Field 19 uses its own table, NoInvoiceValueCodes, so its empty/filled rule
                    // can differ from fields 10, 13 and 17 for the same CN code.
                    if (NoInvoiceValueCodes.ContainsKey(twr.Column14) & twr.Column19 != "") if (IsPolish) Bl.Dodaj(n + 1, "P19", "Dla kodu towarowego " + twr.Column14 + " nie podaje się wartości faktury"); else Bl.Dodaj(n + 1, "P19", "If tariff code is " + twr.Column14 + ", the value of invoice must be empty");
                    if (twr.Column19 == "" & !NoInvoiceValueCodes.ContainsKey(twr.Column14)) if (IsPolish) Bl.Dodaj(n + 1, "P19", "Pole 19 nie może być puste"); else Bl.Dodaj(n + 1, "P19", "The field number 19 can not be empty");
                    //P20
                    if (NoStatisticalValueCodes.ContainsKey(twr.Column14) & twr.Column20 != "") if (IsPolish) Bl.Dodaj(n + 1, "P20", "Dla kodu towarowego " + twr.Column14 + " nie podaje się wartosci statyst."); else Bl.Dodaj(n + 1, "P20", "If tariff code is " + twr.Column14 + ", the statistical value must be empty");
                    else
                      if (exceededMenuItem.Checked & twr.Column20 == "" & !NoStatisticalValueCodes.ContainsKey(twr.Column14)) if (IsPolish) Bl.Dodaj(n + 1, "P20", "W przypadku ustawienia progu statystycznego podmiotu na szczegółowy pole 20 nie może być puste "); else Bl.Dodaj(n + 1, "P20", "If the statistical threshold is set as 'Detailed', the field number 20 can not be empty");

                    // These two rules apply regardless of the threshold setting, keyed by CN code
                    // and by transaction type. A row can receive both messages, and the threshold
                    // message as well.
                    if (StatisticalValueCodes.ContainsKey(twr.Column14) & twr.Column20 == "") if (IsPolish) Bl.Dodaj(n + 1, "P20", "Dla kodu towarowego " + twr.Column14 + " wartosć statyst. jest wymagana"); else Bl.Dodaj(n + 1, "P20", "If tariff code is " + twr.Column14 + ", the statistical value must be filled");
                    if (StatisticalValueTransactionTypes.ContainsKey(twr.Column13) & twr.Column20 == "") if (IsPolish) Bl.Dodaj(n + 1, "P20", "Dla rodzaju transakcji " + twr.Column13 + " wartość statyst.jest wymagana "); else Bl.Dodaj(n + 1, "P20", "If type of transaction is " + twr.Column13 + ", the statistical value must be filled");

                    //p22

                    bool czyBlad;
                    // Only the exact text "NATURAL PERSON" skips VAT-number checks. "natural
                    // person" is normalised below to "NATURALPERSON" and is then checked as a VAT
                    // number.
                    if (twr.Column22 != "NATURAL PERSON")
                    {
                        // Normalises field 22 in place: it is uppercased and spaces are removed,
                        // so the row keeps the changed value. For example, "de 123 456 789"
                        // becomes "DE123456789", and the checks below, including the export
                        // checks, see that form.
                        twr.Column22 = twr.Column22.ToUpper().Replace(" ", "");
                        // The first two characters must be a key in countryDictionary, except that
                        // an "EL" prefix is accepted without a lookup.
                        if (twr.Column22.Length > 1) if (twr.Column22.Substring(0, 2) != "EL") if (!countryDictionary.ContainsKey(twr.Column22.Substring(0, 2))) if (IsPolish) Bl.Dodaj(n + 1, "p22", "Nr VAT kontrahenta musi zaczynać się od kodu kraju"); else Bl.Dodaj(n + 1, "p22", "VAT number of the contractor must begin with country code");
                        // The whole normalised number, prefix included, must be 5 to 14
                        // characters; "DE123456789" has 11 and passes.
                        if (twr.Column22.Length > 1) if (twr.Column22.Length < 5 | twr.Column22.Length > 14) if (IsPolish) Bl.Dodaj(n + 1, "p22", "Nieprawidłowa długość numeru VAT"); else Bl.Dodaj(n + 1, "p22", "Wrong length of VAT number");
                        if (twr.Column22.Length > 1) if (twr.Column22.Substring(0, 2) == "PL") if (IsPolish) Bl.Dodaj(n + 1, "p22", "Nr VAT kontrahenta nie moze zaczynać się od PL"); else Bl.Dodaj(n + 1, "p22", "VAT number of the contractor must not begin with PL");
                        // An "AT" number must have "U" as its third character, e.g. "ATU12345678".
                        if (twr.Column22.Length > 2) if (twr.Column22.Substring(0, 2) == "AT") if (twr.Column22.Substring(2, 1) != "U") if (IsPolish) Bl.Dodaj(n + 1, "p22", "Nieprawidłowa składnia austriackiego numeru VAT"); else Bl.Dodaj(n + 1, "p22", "Wrong Austrian VAT number");
                        czyBlad = false;
                        // czyBlad is reset for each row. A French number must be exactly 13
                        // characters with digits at positions 4 to 12. Positions 2 and 3 are not
                        // checked, so "FRXX123456789" passes and "FR12345678901" (13 characters,
                        // all digits after the prefix) passes too.
                        if (twr.Column22.Length > 1) if (twr.Column22.Substring(0, 2) == "FR")
                            {
                                if (twr.Column22.Length != 13) czyBlad = true;
                                else
                                {
                                    if (twr.Column22[4] < '0' | twr.Column22[4] > '9') czyBlad = true;
                                    if (twr.Column22[5] < '0' | twr.Column22[5] > '9') czyBlad = true;
                                    if (twr.Column22[6] < '0' | twr.Column22[6] > '9') czyBlad = true;
                                    if (twr.Column22[7] < '0' | twr.Column22[7] > '9') czyBlad = true;
                                    if (twr.Column22[8] < '0' | twr.Column22[8] > '9') czyBlad = true;
                                    if (twr.Column22[9] < '0' | twr.Column22[9] > '9') czyBlad = true;
                                    if (twr.Column22[10] < '0' | twr.Column22[10] > '9') czyBlad = true;
                                    if (twr.Column22[11] < '0' | twr.Column22[11] > '9') czyBlad = true;
                                    if (twr.Column22[12] < '0' | twr.Column22[12] > '9') czyBlad = true;
                                }
                            }
                        if (czyBlad) if (IsPolish) Bl.Dodaj(n + 1, "p22", "Nieprawidłowa składnia francuskiego numeru VAT"); else Bl.Dodaj(n + 1, "p22", "Wrong French VAT number");
                    }
                    // For reporting years after 2021, "NATURAL PERSON" is rejected for each
                    // transaction type listed in the condition. Other transaction types, and an
                    // empty field 13, are not affected.
                    if (PeriodYear.Value>2021 & twr.Column13 != "")
                        if (twr.Column22 == "NATURAL PERSON" & (twr.Column13 == "11" | twr.Column13 == "21" | twr.Column13 == "23" | twr.Column13 == "31" | twr.Column13 == "32" | twr.Column13 == "41" | twr.Column13 == "42" | twr.Column13 == "51" | twr.Column13 == "52" | twr.Column13 == "61" | twr.Column13 == "62" | twr.Column13 == "63" | twr.Column13 == "80"))
                        {
                            if (IsPolish) Bl.Dodaj(n + 1, "p22", "Wartość 'NATURAL PERSON' nie może wystąpić dla rodzaju transakcji " + twr.Column13); else Bl.Dodaj(n + 1, "p22", "Value 'NATURAL PERSON' cannot occur for transaction type of " + twr.Column13);
                        }

                    // For exports, field 22 is required unless the CN code is one of the first
                    // three listed codes with field 11 "QV", or one of the other three with "QR".
                    // The next check enforces the reverse: those combinations must leave field 22
                    // empty.
                    if (typDekl_W.Checked & twr.Column22 == "" & ((twr.Column14 != "99312400" & twr.Column14 != "99312700" & twr.Column14 != "99319900" | twr.Column11 != "QV")  & (twr.Column14 != "99302400" & twr.Column14 != "99302700" & twr.Column14 != "99339900" | twr.Column11 != "QR")))
                        if (IsPolish) Bl.Dodaj(n + 1, "P22", "Wartość w polu 22 nie może być pusta"); else Bl.Dodaj(n + 1, "P22", "Value in the field 22 can not be empty");
                    if (typDekl_W.Checked & twr.Column22 != "" & ((twr.Column14 == "99312400" | twr.Column14 == "99312700" | twr.Column14 == "99319900") & twr.Column11 == "QV" | (twr.Column14 == "99302400" | twr.Column14 == "99302700" | twr.Column14 == "99339900") & twr.Column11 == "QR"))
                        if (IsPolish) Bl.Dodaj(n + 1, "P22", "Dla podanego kodu CN i kraju wysyłki, wartość w polu 22 musi być pusta"); else Bl.Dodaj(n + 1, "P22", "For given CN code and export country, value in the field 22 must be empty");
                    //np - Liczbowe:
                    try
                    {
                        // Prefixing "0" makes an empty field parse as 0, so empty values pass here
                        // and are left to the emptiness rules. "12.5" becomes "012.5". A leading
                        // minus sign, e.g. "-5", becomes "0-5" and fails. Parsing follows the
                        // current culture's decimal separator.
                        decimal.Parse("0" + twr.Column18);
                    }
                    catch (Exception)
                    {
                        if (IsPolish) Bl.Dodaj(n + 1, "P18", "Nieprawidłowa wartość numeryczna");
                        else Bl.Dodaj(n + 1, "P18", "Invalid numeric value");
                    }
                    try
                    {
                        decimal.Parse("0" + twr.Column17);
                    }
                    catch (Exception)
                    {
                        if (IsPolish) Bl.Dodaj(n + 1, "P17", "Nieprawidłowa wartość numeryczna");
                        else Bl.Dodaj(n + 1, "P17", "Invalid numeric value");
                    }
                    try
                    {
                        decimal.Parse("0" + twr.Column19);
                    }
                    catch (Exception)
                    {
                        if (IsPolish) Bl.Dodaj(n + 1, "P19", "Nieprawidłowa wartość numeryczna");
                        else Bl.Dodaj(n + 1, "P19", "Invalid numeric value");
                    }
                    try
                    {
                        decimal.Parse("0" + twr.Column20);
                    }
                    catch (Exception)
                    {
                        if (IsPolish) Bl.Dodaj(n + 1, "P20", "Nieprawidłowa wartość numeryczna");
                        else Bl.Dodaj(n + 1, "P20", "Invalid numeric value");
                    }


                    // Field 11 starting with "GB" is rejected for reporting years after 2020, and
                    // "XI" is rejected before 2021; the same "XI" rule follows for field 16.
                    if (twr.Column11.Length > 1)
                        if (PeriodYear.Value>2020 & twr.Column11.Substring(0, 2) == "GB")
                        {
                            if (IsPolish) Bl.Dodaj(n + 1, "P11", "Dla okresu sprawozdawczego po Brexit (01.2021) kraj przeznaczenia/wysyłki nie może być GB");
                            else Bl.Dodaj(n + 1, "P11", "For the reporting period after Brexit (01.2021) the country of destignation/dispatch can not be GB");
                        }

                    if (twr.Column11.Length > 1)
                        if (PeriodYear.Value<2021 & twr.Column11.Substring(0, 2) == "XI")
                        {
                            if (IsPolish) Bl.Dodaj(n + 1, "P11", "Dla okresu sprawozdawczego przed Brexit (01.2021) użycie kodu XI, jako kodu kraju przeznaczenia/wysyłki jest niepoprawne");
                            else Bl.Dodaj(n + 1, "P11", "For the reporting period before Brexit (01.2021) the country of destignation/dispatch can not be XI");
                        }
                    if (twr.Column16.Length > 1)
                        if (PeriodYear.Value<2021 & twr.Column16.Substring(0,2) == "XI")
                        {
                            if (IsPolish) Bl.Dodaj(n + 1, "P16", "Dla okresu sprawozdawczego przed Brexit (01.2021) użycie kodu XI, jako kodu kraju pochodzenia jest niepoprawne");
                            else Bl.Dodaj(n + 1, "P16", "For the reporting period before Brexit (01.2021) the country of origin can not be XI");
                        }
                    //Słownikowe: 
                    bool spozaSlownika = false;
                    // Looks up the first two characters of field 11, uppercased. A value of one
                    // character is always out of the dictionary, and an empty value is skipped.
                    if (twr.Column11 != "")
                    {
                        if (twr.Column11.Length > 1) if (!countryDictionary.ContainsKey(twr.Column11.ToUpper().Substring(0, 2))) spozaSlownika = true;
                        if (twr.Column11.Length < 2) spozaSlownika = true;
                    }
                    if (spozaSlownika) if (IsPolish) Bl.Dodaj(n + 1, "P11", "Wartość spoza słownika"); else Bl.Dodaj(n + 1, "P11", "Value out of the dictionary");

                    // Uses an exact match on "HR", so lowercase "hr" is not caught. It is rejected
                    // for any reporting year before 2013 and for months 1 to 6 of 2013.
                    if (twr.Column11 == "HR" & (PeriodYear.Value<2013 | (PeriodYear.Value == 2013 & PeriodMonth.Value < 7))) if (IsPolish) Bl.Dodaj(n + 1, "P11", "Kraj przeznaczenia/wysyłki nie jest krajem UE w podanym okresie sprawozdawczym"); else Bl.Dodaj(n + 1, "P11", "The country od destignation / delivery is not UE country in specified reporting period");

                    // The flag is reset before each field's dictionary check so one field's result
                    // does not carry into the next message.
                    spozaSlownika = false;
                    if (twr.Column12 != "")
                    {
                        // Field 12 is looked up by its first three characters, uppercased, in
                        // incotermDictionary. Values shorter than three characters are out of the
                        // dictionary.
                        if (twr.Column12.Length > 2) if (!incotermDictionary.ContainsKey(twr.Column12.ToUpper().Substring(0, 3))) spozaSlownika = true;
                        if (twr.Column12.Length < 3) spozaSlownika = true;
                    }
                    if (spozaSlownika) if (IsPolish) Bl.Dodaj(n + 1, "P12", "Wartość spoza słownika"); else Bl.Dodaj(n + 1, "P12", "Value out of the dictionary");

                    // Exact match on the listed codes for reporting years after 2012. Lowercase
                    // values or values with extra characters are not matched here.
                    if ((twr.Column12 == "DAF" | twr.Column12 == "DES" | twr.Column12 == "DEQ" | twr.Column12 == "DDU") & PeriodYear.Value>2012)
                        if (IsPolish) Bl.Dodaj(n + 1, "P12", "Kodów DAF, DES, DEQ, DDF nie można używać dla zgłoszeń, których okres sprawozdawczy jest powyżej roku 2012"); else Bl.Dodaj(n + 1, "P12", "The codes: DAF, DES, DEQ, DDF are prohibited for decralations, which reporting period is after year 2012");

                    spozaSlownika = false;
                    if (twr.Column13 != "")
                    {
                        // Field 13 is looked up by its full value when it has one character.
                        // Longer values are flagged only if neither the first two characters nor
                        // the first character is a key. For example, "11" passes when either "11"
                        // or "1" is in transactionTypeDictionary.
                        if (twr.Column13.Length == 1)
                        {
                            if (!transactionTypeDictionary.ContainsKey(twr.Column13.ToUpper())) spozaSlownika = true;
                        }
                        else
                            if (!transactionTypeDictionary.ContainsKey(twr.Column13.ToUpper().Substring(0, 2)) & !transactionTypeDictionary.ContainsKey(twr.Column13.ToUpper().Substring(0, 1))) spozaSlownika = true;
                    }
                    if (spozaSlownika) if (IsPolish) Bl.Dodaj(n + 1, "P13", "Wartość spoza słownika"); else Bl.Dodaj(n + 1, "P13", "Value out of the dictionary");

                    spozaSlownika = false;
                    if (twr.Column15 != "")
                    {
                        // Field 15 is looked up by its first character, uppercased, in
                        // field15Dictionary.
                        if (twr.Column15.Length > 0) if (!field15Dictionary.ContainsKey(twr.Column15.ToUpper().Substring(0, 1))) spozaSlownika = true;
                        if (twr.Column15.Length < 1) spozaSlownika = true;
                    }
                    if (spozaSlownika) if (IsPolish) Bl.Dodaj(n + 1, "P15", "Wartość spoza słownika"); else Bl.Dodaj(n + 1, "P15", "Value out of the dictionary");

                    spozaSlownika = false;
                    if (twr.Column16 != "")
                    {
                        // Field 16 is looked up by its first two characters, uppercased, in
                        // originCountryDictionary. This is a separate table from the one used for
                        // field 11.
                        if (twr.Column16.Length > 1) if (!originCountryDictionary.ContainsKey(twr.Column16.ToUpper().Substring(0, 2))) spozaSlownika = true;
                        if (twr.Column16.Length < 2) spozaSlownika = true;
                    }
                    if (spozaSlownika) if (IsPolish) Bl.Dodaj(n + 1, "P16", "Wartość spoza słownika"); else Bl.Dodaj(n + 1, "P16", "Value out of the dictionary");
                }
            }
            progressBar.Visible = false;
			return Bl;
		}
		
		private void koniecToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Fills sl from the file inidir + "/slowniki/slownik" + plik + ".xml". The key is each
		/// child node's first attribute. For most files the value is the key, " - " and the Opis or
		/// OpisEN attribute, depending on IsPolish. For the listed file codes the value is the key
		/// alone. Any failure shows a message box instead of throwing.
		/// </summary>
		private void sl_plik2sl(string plik, Dictionary<string, string> sl)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(inidir + "/slowniki/slownik" + plik + ".xml");
				// sl is cleared only after the file loads. A missing or unreadable file therefore
				// leaves the previous contents in place.
				sl.Clear();
				foreach (XmlNode dr in doc.DocumentElement.ChildNodes)
				{
                    // A duplicate key makes Add throw, and a missing Opis/OpisEN attribute gives a
                    // null reference. Either jumps to the catch with the entries read so far kept
                    // in sl.
                    if ( plik != "063" && plik != "187" && plik != "188"  && plik != "189" && plik != "190" && plik != "191")
                        if (IsPolish)
                            sl.Add(dr.Attributes[0].Value, dr.Attributes[0].Value + " - " + dr.Attributes["Opis"].Value);
                        else
                            sl.Add(dr.Attributes[0].Value, dr.Attributes[0].Value + " - " + dr.Attributes["OpisEN"].Value);
                    else
                        sl.Add(dr.Attributes[0].Value, dr.Attributes[0].Value);

                }
			}
			catch (Exception)
			{
				if(IsPolish)
					MessageBox.Show("Brak słownika lub vartosci w słowniku " + inidir + "/slowniki/slownik" + plik + ".xml");
                else
                    MessageBox.Show("Can not find the dictionary file or value in a dictionary " + inidir + "/slowniki/slownik" + plik + ".xml");
            }
        }

		/// <summary>
		/// Puts each KeyValuePair into the combo box as an item. The box shows the Value text (for
		/// example "key - description") and exposes Key as the selected value. Any exception shows
		/// a message box and may leave the box partly filled.
		/// </summary>
		private void FillComboFromDictionary(Dictionary<string, string> sl, ComboBox cb)
		{
			try
			{
				cb.Items.Clear();
				foreach (KeyValuePair<string, string> ps in sl)
				{
					cb.Items.Add(ps);
				}
				cb.DisplayMember = "Value";
				cb.ValueMember = "Key";
			}
			catch (Exception)
			{
                if (IsPolish) MessageBox.Show("Błąd w danych słownikowych!"); else MessageBox.Show("Error in dictionary files!");
            }
		}

		/// <summary>
		/// Calls wczytaj when a position change happens while the Towary collection is empty.
		/// </summary>
		private void BS_PositionChanged(object sender, EventArgs e)
		{

			if (Towary.Count == 0)
				wczytaj();
		}

		private void DeklF_Shown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// With no current items, both the goods and correction group boxes are disabled. Otherwise
		/// the goods box is enabled, and the correction box is enabled only when korekta is true;
		/// when korekta is false it is left unchanged. wczytaj is called in either case.
		/// </summary>
		private void BS_CurrentChanged(object sender, System.EventArgs e)
		{
			if(bindingSource.Count==0)
			{
				gbTowar.Enabled=false;
				gbKorekta.Enabled = false;
			}
			else
			{
				gbTowar.Enabled=true;
				if(korekta) 
					gbKorekta.Enabled = true;
			}
			wczytaj();
		}
	}
}
