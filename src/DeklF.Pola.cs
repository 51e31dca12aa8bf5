/*
 * Event handlers and helpers for the declaration form's fields. They check office, commodity,
 * number, version and date entries, and copy edited goods fields into the current row of Towary,
 * which is selected by bindingSource.Position. The commodity check scans TariffLines for the
 * section of the period year and returns a translated unit for the supplementary quantity. When
 * the user opens the third tab, scalaj merges matching goods rows into DeklTow and computes the
 * totals. SaveDeclaration writes the XML from BuildFvXml to a file name that is either chosen or
 * built from the period, number, version and declaration type.
 */
#pragma warning disable 1591

using System.Windows.Forms;

namespace istat
{
	public partial class DeklF : Form
	{
		/// <summary>
		/// Accepts an empty office code. Otherwise the code needs at least six characters, and its
		/// first six, in upper case, must be a key of OfficeCodes. For example, a 5-character entry
		/// fails the length check, and a 7-character entry is judged only by its first 6
		/// characters.
		/// </summary>
		private void p3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (OfficeCode.Text != "")
			{
				// This length guard keeps Substring(0, 6) from throwing. Shorter input is rejected
				// on the next line instead.
				if (OfficeCode.Text.Length > 5)
					if (!OfficeCodes.ContainsKey(OfficeCode.Text.ToUpper().Substring(0, 6))) e.Cancel = true;
				if (OfficeCode.Text.Length < 6) e.Cancel = true;
			}
			if (e.Cancel)
			{
				if (IsPolish) MessageBox.Show("Nieprawidłowa wartość");
				else MessageBox.Show("Invalid value");
			}
		}

		/// <summary>
		/// Trims the code to its first six characters, the part that p3_Validating checked. On a
		/// non-empty value this relies on validation having guaranteed that length.
		/// </summary>
		private void p3_Validated(object sender, System.EventArgs e)
		{
			if (OfficeCode.Text != "") OfficeCode.Text = OfficeCode.Text.Substring(0, 6);
		}

		/// <summary>
		/// Returns true when the 8-character CN code appears in the tariff section of the selected
		/// year or in the special codes section. On a match it sets jednostka to a described unit
		/// in the current language. Any other length returns false at once. A code that matches but
		/// has no '[' unit, or a unit not listed below, still returns true with jednostka left
		/// empty, and callers read that as "no supplementary unit".
		/// </summary>
		private bool CheckCnCode(string cn, ref string jednostka, ref string opis)
		{
			// Both ref outputs are reset first, so a failed lookup never leaves values from an
			// earlier call.
			jednostka = "";
			opis = "";
			if (cn.Length == 8)
			{
				// Tariff lines hold codes in spaced form, so for example 12345678 becomes "1234 56
				// 78", 10 characters, which is compared with the start of each line.
				string spacedCode = cn.Substring(0, 4) + " " + cn.Substring(4, 2) + " " + cn.Substring(6, 2);
				// Tracks whether the scan is inside a section that applies. It starts false, so
				// lines before the first header are ignored.
				bool inSection = false;
				foreach (string entry in TariffLines)
				{
					// Tabs are removed only in the copy used for matching. Header detection below
					// still compares the raw entry.
					string line = entry.Replace("\t", "");
					// Any header line, whether tariff of any year or special codes, first closes
					// the current section. Only the header for PeriodYear or a special codes
					// header reopens it. Lines of other years are therefore skipped until the next
					// applicable header.
					if (entry.Length > 7)
						if (entry.Substring(0, 7) == "TARYFA " | entry.Substring(0, 7) == "TARIFF " | entry == "KODY SPECJALNE" | entry == "SPECIAL CODES")
						{
							inSection = false;
							if (entry == "TARYFA " + PeriodYear.Value.ToString() | entry == "KODY SPECJALNE" | entry == "TARIFF " + PeriodYear.Value.ToString() | entry == "SPECIAL CODES")
								inSection = true;
						}
					if (!inSection) continue;
					// The first line whose first 10 characters equal the spaced code ends the
					// search. Later duplicates in the same or another applicable section are never
					// looked at.
					if (line.Length > 10 && spacedCode == line.Substring(0, 10))
					{
						string unitKey = "[]";
						// The unit key runs from the first '[' to the end of the line. The switch
						// therefore only matches when the bracketed unit is the last text on the
						// line. With no bracket the key "[]" matches no case.
						if (line.Contains("[")) unitKey = line.Substring(line.IndexOf('['));
						if (IsPolish)
						{
							// Maps the raw unit key to a Polish label. A key missing from this
							// list leaves jednostka empty.
							switch (unitKey)
							{
								case "[% vol]": jednostka = "[% vol - % objętości]"; break;
								case "[ct/l]": jednostka = "[ct/l - ładowność w tonach]"; break;
								case "[100 p/st]": jednostka = "[100 p/st - sto sztuk]"; break;
								case "[c/k]": jednostka = "[c/k - karat (1 karat metryczny = 2 x 10-4 kg)]"; break;
								case "[kg DHS]": jednostka = "[kg DHS - kilogram dihydrostreptomycyny]"; break;
								case "[100 kg]": jednostka = "[100 kg - sto kilogramów]"; break;
								case "[EUR]": jednostka = "[EUR - Euro]"; break;
								case "[gi F/S]": jednostka = "[gi F/S - gram rozszczepialnych izotopów]"; break;
								case "[GJ]": jednostka = "[GJ - gigadżul]"; break;
								case "[g]": jednostka = "[g - gram]"; break;
								case "[GT]": jednostka = "[GT - tonaż brutto]"; break;
								case "[hl]": jednostka = "[hl - hektolitr]"; break;
								case "[100 m]": jednostka = "[100 m - sto metrów]"; break;
								case "[kg C5H14CINO]": jednostka = "[kg C5H14CINO - kilogram chlorku choliny]"; break;
								case "[tonne KCl]": jednostka = "[tona KCl - tona chlorku potasu]"; break;
								case "[kg]": jednostka = "[kg - kilogram]"; break;
								case "[1000 l]": jednostka = "[1000 l - tysiąc litrów]"; break;
								case "[kg met.am.]": jednostka = "[kg met.am. - kilogram metyloaminy]"; break;
								case "[kg methylamines]": jednostka = "[kg metyloamin]"; break;
								case "[km]": jednostka = "[km - kilometr]"; break;
								case "[kg N]": jednostka = "[kg N - kilogram azotu]"; break;
								case "[kg H2O2]": jednostka = "[kg H2O2 - kilogram nadtlenku wodoru]"; break;
								case "[kg KOH]": jednostka = "[kg KOH - kilogram wodorotlenku potasu (potas żrący)]"; break;
								case "[kg K2O]": jednostka = "[kg K2O - kilogram tlenku potasu]"; break;
								case "[kg K20]": jednostka = "[kg K2O - kilogram tlenku potasu]"; break;
								case "[kg P2O5]": jednostka = "[kg P2O5 - kilogram pentatlenku difosforu]"; break;
								case "[kg 90% sdt]": jednostka = "[kg 90% sdt - kilogram substancji w 90% suchej]"; break;
								case "[kg 90 % sdt]": jednostka = "[kg 90 % sdt - kilogram substancji w 90% suchej]"; break;
								case "[kg NaOH]": jednostka = "[kg NaOH - kilogram wodorotlenku sodu (soda kaustyczna)]"; break;
								case "[kg U]": jednostka = "[kg U - kilogram uranu]"; break;
								case "[kWh]": jednostka = "[kWh - kilowatogodzina]"; break;
								case "[l alc. 100%]": jednostka = "[l alc. 100% - litr czystego (100%) alkoholu]"; break;
								case "[hl alc. 100%]": jednostka = "[hl alc. 100% - hektolitr 100% vol. alkoholu etylowego]"; break;
								case "[detal]": jednostka = "[detal - wartość wg max ceny detalicznej]"; break;
								case "[hl*Plato]": jednostka = "[hl*Plato - hektolitr * Plato]"; break;
								case "[l]": jednostka = "[l - litr]"; break;
								case "[1000 p/st]": jednostka = "[1000 p/st - tysiąc sztuk]"; break;
								case "[1000 pa]": jednostka = "[1000 pa - tysiąc par]"; break;
								case "[m2]": jednostka = "[m2 - metr kwadratowy]"; break;
								case "[m3]": jednostka = "[m3 - metr sześcienny]"; break;
								case "[m]": jednostka = "[m - metr]"; break;
								case "[1000 kWh]": jednostka = "[1000 kWh - tysiąc kilowatogodzin]"; break;
								case "[p/st]": jednostka = "[p/st - ilość sztuk]"; break;
								case "[ce/el]": jednostka = "[ce/el - ilość ogniw]"; break;
								case "[pa]": jednostka = "[pa - ilość par]"; break;
								case "[TJ]": jednostka = "[TJ - teradżul (wartość opałowa górna)]"; break;
								case "[1000 kg]": jednostka = "[1000 kg - tona]"; break;
								case "[rok]": jednostka = "[rok - wiek samochodu w latach]"; break;
								case "[kg/tot/alc]": jednostka = "[kg/tot/alc - kilogram całkowitego alkoholu]"; break;
								case "[l alc.]": jednostka = "[l alc. - litr alkoholu 100%]"; break;
								case "[1000 m3]": jednostka = "[1000 m3 - tysiąc metrów sześciennych]"; break;
								case "[100 kg/net eda]": jednostka = "[100 kg/net eda - sto kilogramów suchej masy netto]"; break;
								case "[kg/net eda]": jednostka = "[kg/net eda - kilogram suchej masy netto]"; break;
								case "[1000 kg/net eda]": jednostka = "[1000 kg/net eda - tona suchej masy netto]"; break;
								case "[100 kg psz]": jednostka = "[100 kg psz - sto kilogramów pszenicy zwyczajnej]"; break;
								case "[100 kg/br]": jednostka = "[100 kg/br - sto kilogramów brutto]"; break;
								case "[kg/br]": jednostka = "[kg/br - kilogram brutto]"; break;
								case "[1000 kg/br]": jednostka = "[1000 kg/br - tona brutto]"; break;
								case "[1000 kg/biodiesel]": jednostka = "[1000 kg/biodiesel - tona zawartości biodiesla]"; break;
								case "[1000 kg/zawartość paliwa]": jednostka = "[1000 kg/zawartość paliwa - tona zawartości paliwa (w postaci łoju, stearyny, parafiny lub innych wosków, włącznie z knotem)]"; break;
								case "[100 kg poids vif]": jednostka = "[100 kg poids vif - sto kilogramów wagi żywca]"; break;
								case "[100 kg/net mas]": jednostka = "[100 kg/net mas - sto kilogramów suchej substancji netto]"; break;
								case "[1000 kg/net mas]": jednostka = "[1000 kg/net mas - tona suchej substancji netto]"; break;
								case "[kg/lactic matter]": jednostka = "[kg/lactic matter - kilogram masy mlecznej]"; break;
								case "[100 kg/std qual]": jednostka = "[100 kg/std qual - sto kilogramów cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
								case "[1000 kg/std qual]": jednostka = "[1000 kg/std qual - tona cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
								case "[100 kg cuk]": jednostka = "[100 kg cuk - sto kilogramów cukru białego]"; break;
								case "[kg/dry lactic matter]": jednostka = "[kg/dry lactic matter - kilogram suchej masy mlecznej]"; break;
								case "[% za/rok]": jednostka = "[% za/rok - % za wiek samochodu w latach]"; break;
								case "[% vol/hl]": jednostka = "[% vol/hl - % objętości / hektolitr]"; break;
								case "[% sacchar./100 kg]": jednostka = "[% sacchar./100 kg - za 1 % masy sacharozy/100 kg]"; break;
								case "[% sacchar./1000 kg]": jednostka = "[% sacchar./1000 kg - za 1 % masy sacharozy/1000 kg]"; break;
								case "[% sacchar.]": jednostka = "[% sacchar. - za 1 % masy sacharozy]"; break;
								case "[Watt]": jednostka = "Waty"; break;
								case "[kg/std qual]": jednostka = "[kg/std qual - kilogram cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
							}
						}
						else
						{
							// Maps the raw unit key to the label used when the interface is not
							// Polish. A key missing from this list likewise leaves jednostka
							// empty.
							switch (unitKey)
							{
								case "[% vol]": jednostka = "[% volume]"; break;
								case "[ct/l]": jednostka = "[ct/l - capacity in tons]"; break;
								case "[100 p/st]": jednostka = "[100 p/st - 100 items]"; break;
								case "[c/k]": jednostka = "[c/k - carat (1 metric carat = 2 x 10-4 kg)]"; break;
								case "[kg DHS]": jednostka = "[kg DHS - kg of dihydrostreptomycin]"; break;
								case "[100 kg]": jednostka = "[100 kg]"; break;
								case "[EUR]": jednostka = "[EUR - Euro]"; break;
								case "[gi F/S]": jednostka = "[gi F/S - gram of fissile isotopes]"; break;
								case "[GJ]": jednostka = "[GJ - gigajoule]"; break;
								case "[g]": jednostka = "[g - gram]"; break;
								case "[GT]": jednostka = "[GT - gross tonage]"; break;
								case "[hl]": jednostka = "[hl - hectoliters]"; break;
								case "[100 m]": jednostka = "[100 m - 100 meters]"; break;
								case "[kg C5H14CINO]": jednostka = "[kg C5H14CINO - kg of choline chloride]"; break;
								case "[tonne KCl]": jednostka = "[tonne KCl - tonnes of potassium chloride]"; break;
								case "[kg]": jednostka = "[kg - kilogram]"; break;
								case "[1000 l]": jednostka = "[1000 l - 1000 liters]"; break;
								case "[kg met.am.]": jednostka = "[kg met.am. - kilogram of methylamines]"; break;
								case "[kg methylamines]": jednostka = "[kg methyloamines]"; break;
								case "[km]": jednostka = "[km - kilometer]"; break;
								case "[kg N]": jednostka = "[kg N - kilogram of nitrogen]"; break;
								case "[kg H2O2]": jednostka = "[kg H2O2 - kilogram of hydrogen peroxide]"; break;
								case "[kg KOH]": jednostka = "[kg KOH - kilogram of potassium hydroxide]"; break;
								case "[kg K2O]": jednostka = "[kg K2O - kilogram of potassium oxide]"; break;
								case "[kg K20]": jednostka = "[kg K2O - kilogram of potassium oxide]"; break;
								case "[kg P2O5]": jednostka = "[kg P2O5 - kilogram of phosphorus pentaoxide]"; break;
								case "[kg 90% sdt]": jednostka = "[kg 90% sdt - kilogram of substance in dry of 90%]"; break;
								case "[kg 90 % sdt]": jednostka = "[kg 90 % sdt - kilogram of substance in dry of 90%]"; break;
								case "[kg NaOH]": jednostka = "[kg NaOH - kilogram of sodium hydroxide (caustic soda)]"; break;
								case "[kg U]": jednostka = "[kg U - kilogram of uranium]"; break;
								case "[kWh]": jednostka = "[kWh - kilowatt-hour]"; break;
								case "[l alc. 100%]": jednostka = "[l alc. 100% - liters of pure (100%) alcohol]"; break;
								case "[hl alc. 100%]": jednostka = "[hl alc. 100% - hektoliters of pure (100%) alcohol]"; break;
								case "[detal]": jednostka = "[detal - wartość wg max ceny detalicznej]"; break;
								case "[hl*Plato]": jednostka = "[hl*Plato - hektoliter * Plato]"; break;
								case "[l]": jednostka = "[l - liter]"; break;
								case "[1000 p/st]": jednostka = "[1000 p/st - 1000 items]"; break;
								case "[1000 pa]": jednostka = "[1000 pa - 1000 pairs]"; break;
								case "[m2]": jednostka = "[m2 - square meter]"; break;
								case "[m3]": jednostka = "[m3 - qubic meter]"; break;
								case "[m]": jednostka = "[m - meter]"; break;
								case "[1000 kWh]": jednostka = "[1000 kWh - 1000 kilowatt-hour]"; break;
								case "[p/st]": jednostka = "[p/st - items]"; break;
								case "[ce/el]": jednostka = "[ce/el - number of cells]"; break;
								case "[pa]": jednostka = "[pa - number of pairs]"; break;
								case "[TJ]": jednostka = "[TJ - therajoulle (upper calorific value)]"; break;
								case "[1000 kg]": jednostka = "[1000 kg - tonne]"; break;
								case "[rok]": jednostka = "[rok - wiek samochodu w latach]"; break;
								case "[kg/tot/alc]": jednostka = "[kg/tot/alc - kilogram of total alcohol]"; break;
								case "[l alc.]": jednostka = "[l alc. - litre of alcohol 100%]"; break;
								case "[1000 m3]": jednostka = "[1000 m3 - 1000 qubic meter]"; break;
								case "[100 kg/net eda]": jednostka = "[100 kg/net eda - 100 kg of dry net weight]"; break;
								case "[kg/net eda]": jednostka = "[kg/net eda - kilogram of dry net weight]"; break;
								case "[1000 kg/net eda]": jednostka = "[1000 kg/net eda - tona suchej masy netto]"; break;
								case "[100 kg psz]": jednostka = "[100 kg psz - sto kilogramów pszenicy zwyczajnej]"; break;
								case "[100 kg/br]": jednostka = "[100 kg/br - sto kilogramów brutto]"; break;
								case "[kg/br]": jednostka = "[kg/br - kilogram brutto]"; break;
								case "[1000 kg/br]": jednostka = "[1000 kg/br - tona brutto]"; break;
								case "[1000 kg/biodiesel]": jednostka = "[1000 kg/biodiesel - tona zawartości biodiesla]"; break;
								case "[1000 kg/zawartość paliwa]": jednostka = "[1000 kg/zawartość paliwa - tona zawartości paliwa (w postaci łoju, stearyny, parafiny lub innych wosków, włącznie z knotem)]"; break;
								case "[100 kg poids vif]": jednostka = "[100 kg poids vif - sto kilogramów wagi żywca]"; break;
								case "[100 kg/net mas]": jednostka = "[100 kg/net mas - sto kilogramów suchej substancji netto]"; break;
								case "[1000 kg/net mas]": jednostka = "[1000 kg/net mas - tona suchej substancji netto]"; break;
								case "[kg/lactic matter]": jednostka = "[kg/lactic matter - kilogram masy mlecznej]"; break;
								case "[100 kg/std qual]": jednostka = "[100 kg/std qual - sto kilogramów cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
								case "[1000 kg/std qual]": jednostka = "[1000 kg/std qual - tona cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
								case "[100 kg cuk]": jednostka = "[100 kg cuk - sto kilogramów cukru białego]"; break;
								case "[kg/dry lactic matter]": jednostka = "[kg/dry lactic matter - kilogram suchej masy mlecznej]"; break;
								case "[% za/rok]": jednostka = "[% za/rok - % za wiek samochodu w latach]"; break;
								case "[% vol/hl]": jednostka = "[% vol/hl - % objętości / hektolitr]"; break;
								case "[% sacchar./100 kg]": jednostka = "[% sacchar./100 kg - za 1 % masy sacharozy/100 kg]"; break;
								case "[% sacchar./1000 kg]": jednostka = "[% sacchar./1000 kg - za 1 % masy sacharozy/1000 kg]"; break;
								case "[% sacchar.]": jednostka = "[% sacchar. - za 1 % masy sacharozy]"; break;
								case "[Watt]": jednostka = "Watts"; break;
								case "[kg/std qual]": jednostka = "[kg/std qual - kilogram of raw sugar with a yield 92% of white sugar]"; break;
							}
						}
						// Returns true even if no case matched, because the code itself was found
						// in the tariff.
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Looks up a non-empty commodity code. A code without a unit clears and disables the
		/// supplementary quantity and also clears it in the current row. A code with a unit enables
		/// the field and shows the unit label. An unknown code shows a message and clears the text,
		/// but does not cancel, so focus can still leave and p14_Validated then stores the empty
		/// code.
		/// </summary>
		private void p14_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (CommodityCode.Text != "")
			{
				string unit = "";
				string description = "";
				if (CheckCnCode(CommodityCode.Text, ref unit, ref description))
				{
					if (unit == "")
					{
						SupplementaryQuantity.Text = "";
						SupplementaryQuantity.Enabled = false;
						unitLabel.Text = "";
						// The cleared quantity is written straight into the current row as well,
						// because a disabled field gets no Validated event of its own to copy it.
						if (bindingSource.Count != 0) Towary[bindingSource.Position].Column18 = SupplementaryQuantity.Text;
					}
					else
					{
						SupplementaryQuantity.Enabled = true;
						unitLabel.Text = unit;
					}
				}
				else
				{
					if (IsPolish) MessageBox.Show("Brak takiego kodu w drzewie taryfy (w danym roku sprawozdawczym)");
					else MessageBox.Show("The tariff code out of tariff tree (in the specified reporting period)");
					CommodityCode.Text = "";
				}
			}
		}

		/// <summary>
		/// Copies the commodity code into the current row and then calls wczytaj. This happens only
		/// while the goods group is enabled, and the row is written only when the list has rows.
		/// wczytaj still runs on an empty list.
		/// </summary>
		private void p14_Validated(object sender, System.EventArgs e)
		{
			if (gbTowar.Enabled)
			{
				if (bindingSource.Count != 0) Towary[bindingSource.Position].Column14 = CommodityCode.Text;
				wczytaj();
			}
		}

		/// <summary>
		/// Any edit to this field marks the declaration as unsaved.
		/// </summary>
		private void email_TextChanged(object sender, System.EventArgs e)
		{
			HasChanges = true;
		}

		private void p10_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Copies the description into the current goods row when editing is enabled and a row
		/// exists.
		/// </summary>
		private void p10_Validated(object sender, System.EventArgs e)
		{
			if (gbTowar.Enabled)
			{
				if (bindingSource.Count != 0) Towary[bindingSource.Position].Column10 = GoodsDescription.Text;
			}
		}

		/// <summary>
		/// Copies the partner VAT number into the current goods row under the same conditions as
		/// the description.
		/// </summary>
		private void p22_Validated(object sender, System.EventArgs e)
		{
			if (gbTowar.Enabled)
			{
				if (bindingSource.Count != 0) Towary[bindingSource.Position].Column22 = PartnerVatNumber.Text;
			}
		}

		/// <summary>
		/// Copies the notes text into the row's notatki field under the same conditions as the
		/// other goods fields.
		/// </summary>
		private void rbNotatki_Validated(object sender, System.EventArgs e)
		{
			if (gbTowar.Enabled)
			{
				if (bindingSource.Count != 0) Towary[bindingSource.Position].notatki = rbNotatki.Text;
			}
		}

		/// <summary>
		/// Keeps the exceeded and not-exceeded choices mutually exclusive in both the menu and the
		/// radio buttons. Delivery terms, transport mode and statistical value are only editable
		/// when the threshold is exceeded.
		/// </summary>
		private void przekroczony_CheckedChanged(object sender, System.EventArgs e)
		{
			notExceededMenuItem.Checked = !exceededMenuItem.Checked;
			notExceededRadio.Checked = !exceededMenuItem.Checked;
			DeliveryTerms.Enabled = exceededMenuItem.Checked;
			TransportMode.Enabled = exceededMenuItem.Checked;
			StatisticalValue.Enabled = exceededMenuItem.Checked;
		}

		/// <summary>
		/// Mirrors the previous handler from the other side, so whichever control changes, the pair
		/// stays opposite.
		/// </summary>
		private void nieprzekroczony_CheckedChanged(object sender, System.EventArgs e)
		{
			exceededMenuItem.Checked = !notExceededMenuItem.Checked;
			exceededRadio.Checked = !notExceededMenuItem.Checked;
		}

		private void P4_5_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Builds DeklTow from Towary. Each row not yet absorbed starts a new declared line and
		/// absorbs every later row with the same key fields. Mass, quantity, invoice value and
		/// statistical value are summed, rounded, and blanked to "-" according to the code lists.
		/// The line count and totals are then written to the summary boxes.
		/// </summary>
		private void scalaj()
		{
			DeklTow.Clear();
			int lineCount = 0;
			decimal totalInvoice = 0;
			decimal totalStatistical = 0;
			bool hasProcedure = false;
			bool hasSpecial = false;
			// The merged flags are cleared first, because merging is re-run each time the tab is
			// opened and old flags would otherwise hide rows.
			for (int i = 0; i < Towary.Count; i++) Towary[i].scalona = false;
			for (int i = 0; i < Towary.Count; i++)
			{
				if (Towary[i].scalona) continue;
				lineCount++;
				// Prefixing "0" lets an empty cell parse as zero, e.g. "" becomes "0" and "15"
				// becomes "015", which is 15.
				decimal mass = decimal.Parse("0" + Towary[i].Column17);
				decimal quantity = decimal.Parse("0" + Towary[i].Column18);
				decimal invoice = decimal.Parse("0" + Towary[i].Column19);
				decimal statistical = decimal.Parse("0" + Towary[i].Column20);
				string mergeInfo = lineCount.ToString() + " = " + (i + 1).ToString();
				for (int j = i + 1; j < Towary.Count; j++)
				{
					// Since & binds tighter than |, this is (import and keys match) or (export and
					// keys match). Columns 11, 13, 14 and 16 must always match. Export also
					// requires equal column 22. Columns 12 and 15 only count when the threshold is
					// exceeded.
					if (typDekl_P.Checked & Towary[i].Column11 == Towary[j].Column11 & (Towary[i].Column12 == Towary[j].Column12 | notExceededMenuItem.Checked) & Towary[i].Column13 == Towary[j].Column13 & Towary[i].Column14 == Towary[j].Column14 & (Towary[i].Column15 == Towary[j].Column15 | notExceededMenuItem.Checked) & Towary[i].Column16 == Towary[j].Column16
						| typDekl_W.Checked & Towary[i].Column11 == Towary[j].Column11 & (Towary[i].Column12 == Towary[j].Column12 | notExceededMenuItem.Checked) & Towary[i].Column13 == Towary[j].Column13 & Towary[i].Column14 == Towary[j].Column14 & Towary[i].Column22 == Towary[j].Column22 & Towary[i].Column16 == Towary[j].Column16 & (Towary[i].Column15 == Towary[j].Column15 | notExceededMenuItem.Checked))
					{
						mass += decimal.Parse("0" + Towary[j].Column17);
						quantity += decimal.Parse("0" + Towary[j].Column18);
						invoice += decimal.Parse("0" + Towary[j].Column19);
						statistical += decimal.Parse("0" + Towary[j].Column20);
						mergeInfo = mergeInfo + " + " + (j + 1).ToString();
						// Marking the absorbed row makes the outer loop skip it. A row can
						// therefore belong to only one declared line.
						Towary[j].scalona = true;
					}
				}
				Towar item = new Towar();
				item.Column14 = Towary[i].Column14;
				// For codes in NoValueCodes the description is blanked and most later columns
				// become "-".
				if (!NoValueCodes.ContainsKey(item.Column14)) item.Column10 = Towary[i].Column10; else item.Column10 = "";
				if (typDekl_W.Checked) item.Column22 = Towary[i].Column22; else item.Column22 = "";
				item.Column11 = Towary[i].Column11;
				if (exceededMenuItem.Checked & !NoValueCodes.ContainsKey(item.Column14)) item.Column12 = Towary[i].Column12; else item.Column12 = "-";
				if (!NoValueCodes.ContainsKey(item.Column14)) item.Column13 = Towary[i].Column13; else item.Column13 = "-";
				if (exceededMenuItem.Checked & !NoValueCodes.ContainsKey(item.Column14)) item.Column15 = Towary[i].Column15; else item.Column15 = "-";
				// Column 16 is kept for imports, and for exports only for periods after June 2021,
				// e.g. month 7 of 2021 or any month of 2022. Otherwise it is "-".
				if ((typDekl_P.Checked | PeriodYear.Value > 2021m | PeriodYear.Value == 2021m & PeriodMonth.Value > 6m) & !NoValueCodes.ContainsKey(item.Column14)) item.Column16 = Towary[i].Column16; else item.Column16 = "-";
				// decimal.Round uses banker's rounding by default, so a mass of 2.5 becomes 2 and
				// 3.5 becomes 4.
				if (!NoValueCodes.ContainsKey(item.Column14)) item.Column17 = decimal.Round(mass, 0).ToString(); else item.Column17 = "-";
				string unit = "";
				string description = "";
				// The unit lookup decides whether a supplementary quantity is reported. A code
				// without a unit gets "-" even if quantities were entered.
				CheckCnCode(item.Column14, ref unit, ref description);
				if (unit != "") item.Column18 = decimal.Round(quantity, 0).ToString(); else item.Column18 = "-";
				if (!NoInvoiceValueCodes.ContainsKey(item.Column14)) item.Column19 = decimal.Round(invoice, 0).ToString(); else item.Column19 = "-";
				// Statistical value is reported when the threshold is exceeded, or when the
				// transaction type or code demands it, unless the code is in
				// NoStatisticalValueCodes.
				if ((exceededMenuItem.Checked | StatisticalValueTransactionTypes.ContainsKey(item.Column13) | StatisticalValueCodes.ContainsKey(item.Column14)) & !NoStatisticalValueCodes.ContainsKey(item.Column14)) item.Column20 = decimal.Round(statistical, 0).ToString(); else item.Column20 = "-";
				item.scalanie = mergeInfo;
				DeklTow.Add(item);
				totalInvoice += decimal.Round(invoice, 0);
				// The statistical total adds only lines whose statistical value was actually
				// reported.
				if (item.Column20 != "-") totalStatistical += decimal.Round(statistical, 0);
				if (StatisticalValueTransactionTypes.ContainsKey(item.Column13)) hasProcedure = true;
				if (StatisticalValueCodes.ContainsKey(item.Column14)) hasSpecial = true;
			}
			totalAmountBox.Text = totalInvoice.ToString();
			// The total shows "-" unless the threshold is exceeded or at least one line required a
			// statistical value.
			if (exceededMenuItem.Checked | hasProcedure | hasSpecial) totalStatisticalValueBox.Text = totalStatistical.ToString(); else totalStatisticalValueBox.Text = "-";
			lineCountBox.Text = lineCount.ToString();
		}

		/// <summary>
		/// Guards tab changes. A zero declaration is sent back to the first tab. A correction
		/// cannot reach the third tab. Opening the third tab needs a declaration type and
		/// error-free goods; then scalaj runs and the merged grid is shown. Setting SelectedIndex
		/// here raises this event again, and those re-entries with index 0 or 1 do nothing further.
		/// </summary>
		private void Tab_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (zerowa.Checked & (Tab.SelectedIndex == 2 | Tab.SelectedIndex == 1))
			{
				MessageBox.Show(IsPolish ? "Zakładka niedostępta. Wybrano zgłoszenie 'zerowe' (bez towarów)." : "Tab not available. 'Zero' declaration selected (excluding goods)");
				Tab.SelectedIndex = 0;
			}
			if (korekta & Tab.SelectedIndex == 2) Tab.SelectedIndex = 1;
			else if (Tab.SelectedIndex == 2)
			{
				Bledy errors;
				if (typDekl_P.Checked | typDekl_W.Checked)
				{
					// Validation errors open a separate list window and return the user to the
					// goods tab instead of showing merged data.
					errors = ValidateGoods(Towary);
					if (errors.Count > 0)
					{
						BledyF errorsForm = new BledyF(errors);
						errorsForm.Show();
						Tab.SelectedIndex = 1;
					}
					else
					{
						DeklTow.Clear();
						scalaj();
						// A new BindingSource over the rebuilt DeklTow makes the grid show the
						// fresh list.
						declaredGoodsGrid.DataSource = new BindingSource(DeklTow, null);
						declaredGoodsGrid.Refresh();
					}
				}
				else
				{
					if (IsPolish) MessageBox.Show("Nie wybrano typu zgłoszenia w zakładce \"Dane identyfikacyjne\"");
					else MessageBox.Show("A type of declaration is not selected in the tab \"Identification data\"");
					Tab.SelectedIndex = 0;
				}
			}
		}

		private void p14_Leave(object sender, System.EventArgs e)
		{
		}

		private void gbTowar_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Clearing the commodity code re-enables the supplementary quantity that p14_Validating
		/// may have disabled.
		/// </summary>
		private void p14_TextChanged(object sender, System.EventArgs e)
		{
			if (CommodityCode.Text == "") SupplementaryQuantity.Enabled = true;
			HasChanges = true;
		}

		/// <summary>
		/// After a row is added, the current position moves to the last item in bindingSource.
		/// </summary>
		private void bindingNavigatorAddNewItem_Click(object sender, System.EventArgs e)
		{
			bindingSource.MoveLast();
		}

		/// <summary>
		/// Normalises the declaration number. Leading zeros are dropped, e.g. "007" parses from
		/// "0007" as 7 and becomes "7". Non-numeric text, a value above 32767, or zero cancels with
		/// a message. The outcome is stored in lastSuccesfulValidation.
		/// </summary>
		private void P1_3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (DeclarationNumber.Text != "")
			{
				try
				{
					// The "0" prefix keeps the parse from throwing on a blank value. A minus sign
					// produces text such as "0-5", which throws and lands in the catch.
					DeclarationNumber.Text = short.Parse("0" + DeclarationNumber.Text).ToString();
				}
				catch (System.Exception)
				{
					e.Cancel = true;
				}
				// This check also runs after a failed parse, on the unchanged text.
				if (DeclarationNumber.Text == "0") e.Cancel = true;
				if (e.Cancel)
				{
					if (IsPolish) MessageBox.Show("Nieprawidłowa wartość");
					else MessageBox.Show("Invalid value");
				}
				lastSuccesfulValidation = !e.Cancel;
			}
		}

		/// <summary>
		/// Applies the same rules to the declaration version: a positive number up to 32767 with
		/// leading zeros removed, with the result stored in lastSuccesfulValidation.
		/// </summary>
		private void P1_4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (DeclarationVersion.Text != "")
			{
				try
				{
					DeclarationVersion.Text = short.Parse("0" + DeclarationVersion.Text).ToString();
				}
				catch (System.Exception)
				{
					e.Cancel = true;
				}
				if (DeclarationVersion.Text == "0") e.Cancel = true;
				if (e.Cancel)
				{
					if (IsPolish) MessageBox.Show("Nieprawidłowa wartość");
					else MessageBox.Show("Invalid value");
				}
				lastSuccesfulValidation = !e.Cancel;
			}
		}

		/// <summary>
		/// The literal "    -  -" counts as an empty date and is accepted. Any other text must
		/// parse as a DateTime, or input is cancelled with a message.
		/// </summary>
		private void Data_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (Data.Text != "    -  -")
			{
				try
				{
					System.DateTime.Parse(Data.Text);
				}
				catch (System.Exception)
				{
					e.Cancel = true;
					if (IsPolish) MessageBox.Show("Nieprawidłowa wartość");
					else MessageBox.Show("Invalid value");
				}
			}
		}

		/// <summary>
		/// Writes the XML from BuildFvXml. It asks for a file name on the first save or when jako
		/// is true; otherwise it reuses nazwa_pliku. It returns true only when the file was
		/// written, and then it remembers the name and clears HasChanges.
		/// </summary>
		private bool SaveDeclaration(bool jako)
		{
			// Moving focus to the tab control makes the field being edited lose focus, so its
			// Validated handler can store its value before the XML is built.
			Tab.Focus();
			System.Xml.XmlDocument document = BuildFvXml();
			// The "0" prefix and the last two characters give a two-digit month, e.g. "03" for 3
			// and "11" from "011".
			string month = "0" + PeriodMonth.Value.ToString();
			// Relative file names resolve against inidir, and the dialog opens in its Roboczy
			// subfolder.
			System.IO.Directory.SetCurrentDirectory(inidir);
			saveFvDialog.InitialDirectory = inidir + "/Roboczy";
			DialogResult result = DialogResult.OK;
			if (nazwa_pliku == "" | jako)
			{
				string suffix = "";
				if (typDekl_P.Checked) suffix = "_Imp";
				if (typDekl_W.Checked) suffix = "_Exp";
				// Example: month 3, number 5, version 2, import gives the year followed by
				// "03f5v2_Imp". With no type selected there is no suffix.
				saveFvDialog.FileName = PeriodYear.Text + month.Substring(month.Length - 2, 2) + "f" + DeclarationNumber.Text + "v" + DeclarationVersion.Text + suffix;
				result = saveFvDialog.ShowDialog();
			}
			else saveFvDialog.FileName = nazwa_pliku;
			if (result == DialogResult.OK)
			{
				document.Save(saveFvDialog.FileName);
				nazwa_pliku = saveFvDialog.FileName;
				HasChanges = false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Save as always shows the file dialog.
		/// </summary>
		private void zapiszJakoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveDeclaration(true);
		}

		/// <summary>
		/// Plain save reuses the remembered file name when one exists.
		/// </summary>
		private void zapiszFV_Click(object sender, System.EventArgs e)
		{
			SaveDeclaration(false);
		}
	}
}
