/*
 * Shows a tariff tree built from tab-indented text lines and lets the user pick a leaf, from which
 * it takes a product code and a described unit of measure. A caller fills the tree through
 * plik2tar, shows the form, and after the form hides reads the public fields productCode, unit,
 * rezultat, zaladowana and opis. The OK button and a double-click on a leaf both end in ok. ok
 * parses the selected node's text and hides the form. When the user closes the form it is only
 * hidden, so the same instance, its tree and its results stay available between uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace istat
{
    public class TaryfaF : Form
    {
        /// <summary>
        /// Counts the tab characters among the first 11 characters of s, wherever they sit, and
        /// plik2tar uses the count as the nesting depth. The cap keeps the result between 0 and 11,
        /// matching the cases in plik2tar's switch. For example, "\t\t0101" gives 2, a string of 15
        /// tabs still gives 11, and an empty string gives 0.
        /// </summary>
        int tabow(string s)
        {
            int tab = 0;
            for (int i = 0; i < s.Length && i < 11; i++)
                if (s[i] == '\t')
                    tab++;

            return tab;
        }
        /// <summary>
        /// Set to true on every call to ok, whether or not a leaf was chosen and whether or not
        /// parsing succeeded.
        /// </summary>
        public bool zaladowana = false;
        /// <summary>
        /// Becomes true only after a leaf's product code has been cut out. Nothing in this class
        /// resets it, so the value from an earlier pick carries over.
        /// </summary>
        public bool rezultat = false;
        /// <summary>
        /// Results of ok. productCode holds the first ten characters of the picked leaf without
        /// spaces. unit holds the described unit or an empty string. opis is emptied on each leaf
        /// pick.
        /// </summary>
        public string opis = "", productCode = "", unit = "";
        /// <summary>
        /// Unit labels, brackets included, that ok accepts. The text from a leaf's first '[' must
        /// equal one of these exactly, including case, before any description is looked up.
        /// </summary>
        private List<string> tab_jedn = new List<string>();
        public TreeView taryfaTree;
        private Panel panel1;
        private Button button1;
        private Panel panel2;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the controls and then loads the accepted unit labels. ok relies on tab_jedn being
        /// filled, which happens only here.
        /// </summary>
        public TaryfaF()
        {
            InitializeComponent();
            // Near-duplicates such as "[kg K2O]" and "[kg K20]", or "[kg 90% sdt]" and "[kg 90 %
            // sdt]", are separate entries because matching is exact.
            string[] tt = new string[]{
"[% vol]",
"[ct/l]",
"[100 p/st]",
"[c/k]",
"[kg DHS]",
"[100 kg]",
"[EUR]",
"[gi F/S]",
"[GJ]",
"[g]",
"[GT]",
"[hl]",
"[100 m]",
"[kg C5H14CINO]",
"[tonne KCl]",
"[kg]",
"[1000 l]",
"[kg methylamines]",
"[kg met.am.]",
"[km]",
"[kg N]",
"[kg H2O2]",
"[kg KOH]",
"[kg K2O]",
"[kg K20]",
"[kg P2O5]",
"[kg 90% sdt]",
"[kg 90 % sdt]",
"[kg NaOH]",
"[kg U]",
"[kWh]",
"[l alc. 100%]",
"[hl alc. 100%]",
"[detal]",
"[hl*Plato]",
"[l]",
"[1000 p/st]",
"[1000 pa]",
"[m2]",
"[m3]",
"[m]",
"[1000 kWh]",
"[p/st]",
"[ce/el]",
"[pa]",
"[TJ]",
"[1000 kg]",
"[rok]",
"[kg/tot/alc]",
"[l alc.]",
"[1000 m3]",
"[100 kg/net eda]",
"[kg/net eda]",
"[1000 kg/net eda]",
"[100 kg psz]",
"[100 kg/br]",
"[kg/br]",
"[1000 kg/br]",
"[1000 kg/biodiesel]",
"[1000 kg/zawartość paliwa]",
"[100 kg poids vif]",
"[100 kg/net mas]",
"[1000 kg/net mas]",
"[kg/lactic matter]",
"[100 kg/std qual]",
"[1000 kg/std qual]",
"[100 kg cuk]",
"[kg/dry lactic matter]",
"[% za/rok]",
"[% vol/hl]",
"[% sacchar./100 kg]",
"[% sacchar./1000 kg]",
"[% sacchar.]",
"[Watt]",
"[kg/std qual]"
            };
            tab_jedn.AddRange(tt);
        }
        /// <summary>
        /// Rebuilds the tree from L, one node per line, using tabow as the depth. A line at depth d
        /// becomes a child of the most recent node at depth d-1, and a depth-0 line becomes a root.
        /// For lines "A", "\tB", "\t\tC", "\tD" the result is A with children B and D, with C under
        /// B. If no node has yet appeared at depth d-1, the line goes under an unattached
        /// placeholder and is not shown. If such a node appeared in an earlier branch, the line
        /// goes under that older node.
        /// </summary>
        public void plik2tar(List<string> L)
        {
            // Clearing first means each call replaces the tree rather than extending it.
            taryfaTree.Nodes.Clear();
            // Last node seen at each depth, 0 to 11. They start as detached placeholders and are
            // overwritten as lines arrive.
            TreeNode tn_0 = new TreeNode();
            TreeNode tn_1 = new TreeNode();
            TreeNode tn_2 = new TreeNode();
            TreeNode tn_3 = new TreeNode();
            TreeNode tn_4 = new TreeNode();
            TreeNode tn_5 = new TreeNode();
            TreeNode tn_6 = new TreeNode();
            TreeNode tn_7 = new TreeNode();
            TreeNode tn_8 = new TreeNode();
            TreeNode tn_9 = new TreeNode();
            TreeNode tn_10 = new TreeNode();
            TreeNode tn_11 = new TreeNode();
            foreach (string s in L)
            {
                // Every tab is stripped from the displayed text, including any past the first 11
                // characters that tabow ignores.
                string txt = s.Replace("\t", "");
                TreeNode tn = new TreeNode(txt);
                switch (tabow(s))
                {
                    case 0: taryfaTree.Nodes.Add(tn); tn_0 = tn; break;
                    case 1: tn_0.Nodes.Add(tn); tn_1 = tn; break;
                    case 2: tn_1.Nodes.Add(tn); tn_2 = tn; break;
                    case 3: tn_2.Nodes.Add(tn); tn_3 = tn; break;
                    case 4: tn_3.Nodes.Add(tn); tn_4 = tn; break;
                    case 5: tn_4.Nodes.Add(tn); tn_5 = tn; break;
                    case 6: tn_5.Nodes.Add(tn); tn_6 = tn; break;
                    case 7: tn_6.Nodes.Add(tn); tn_7 = tn; break;
                    case 8: tn_7.Nodes.Add(tn); tn_8 = tn; break;
                    case 9: tn_8.Nodes.Add(tn); tn_9 = tn; break;
                    case 10: tn_9.Nodes.Add(tn); tn_10 = tn; break;
                    case 11: tn_10.Nodes.Add(tn); tn_11 = tn; break;
                }
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Acts only when the selected node is a leaf, filling productCode, rezultat, unit and
        /// opis. For a node with children, only zaladowana changes. The form is hidden at the end
        /// in every case, including after a caught exception.
        /// </summary>
        private void ok()
        {
            zaladowana = true;
            try
            {
                // With no selection, SelectedNode is null and this access throws, which the catch
                // below handles.
                if (taryfaTree.SelectedNode.Nodes.Count == 0)
                {
                    string o = taryfaTree.SelectedNode.Text;
                    // Takes the code from the first ten characters, with inner spaces removed, so
                    // "0101 21 00 Horses [p/st]" gives "01012100". Text shorter than ten
                    // characters throws here, before productCode or rezultat change.
                    productCode = o.Substring(0, 10).Replace(" ", "");
                    rezultat = true;
                    // Default for text with no '['. "[]" is not in tab_jedn, so such a leaf ends
                    // with an empty unit.
                    string j = "[]";
                    if (o.Contains("["))
                        j = o.Substring(o.IndexOf('['), (o.Length - o.IndexOf('[')));
                    // A label must pass this check and also appear in the switch chosen below. A
                    // new unit therefore needs an entry in tab_jedn and a case in both switches to
                    // get a description.
                    if (tab_jedn.Contains(j))
                    {
                        // DeklF.IsPolish selects which switch supplies the description text. A
                        // label accepted by tab_jedn but missing from the chosen switch leaves
                        // unit with whatever it held before.
                        if (DeklF.IsPolish)
                        switch(j)
                        {
                            case "[% vol]": unit = "[% vol - % objętości]"; break;
                            case "[ct/l]": unit = "[ct/l - ładowność w tonach]"; break;
                            case "[100 p/st]": unit = "[100 p/st - sto sztuk]"; break;
                            case "[c/k]": unit = "[c/k - karat (1 karat metryczny = 2 x 10-4 kg)]"; break;
                            case "[kg DHS]": unit = "[kg DHS - kilogram dihydrostreptomycyny]"; break;
                            case "[100 kg]": unit = "[100 kg - sto kilogramów]"; break;
                            case "[EUR]": unit = "[EUR - Euro]"; break;
                            case "[gi F/S]": unit = "[gi F/S - gram rozszczepialnych izotopów]"; break;
                            case "[GJ]": unit = "[GJ - gigadżul]"; break;
                            case "[g]": unit = "[g - gram]"; break;
                            case "[GT]": unit = "[GT - tonaż brutto]"; break;
                            case "[hl]": unit = "[hl - hektolitr]"; break;
                            case "[100 m]": unit = "[100 m - sto metrów]"; break;
                            case "[kg C5H14CINO]": unit = "[kg C5H14CINO - kilogram chlorku choliny]"; break;
                            case "[tonne KCl]": unit = "[tona KCl - tona chlorku potasu]"; break;
                            case "[kg]": unit = "[kg - kilogram]"; break;
                            case "[1000 l]": unit = "[1000 l - tysiąc litrów]"; break;
                            case "[kg methylamines]": unit = "[kilogram metyloamin]"; break;
                            case "[kg met.am.]": unit = "[kg met.am. - kilogram metyloaminy]"; break;
                            case "[km]": unit = "[km - kilometr]"; break;
                            case "[kg N]": unit = "[kg N - kilogram azotu]"; break;
                            case "[kg H2O2]": unit = "[kg H2O2 - kilogram nadtlenku wodoru]"; break;
                            case "[kg KOH]": unit = "[kg KOH - kilogram wodorotlenku potasu (potas żrący)]"; break;
                            case "[kg K2O]": unit = "[kg K2O - kilogram tlenku potasu]"; break;
                            case "[kg K20]": unit = "[kg K2O - kilogram tlenku potasu]"; break;
                            case "[kg P2O5]": unit = "[kg P2O5 - kilogram pentatlenku difosforu]"; break;
                            case "[kg 90% sdt]": unit = "[kg 90% sdt - kilogram substancji w 90% suchej]"; break;
                            case "[kg 90 % sdt]": unit = "[kg 90% sdt - kilogram substancji w 90% suchej]"; break;
                            case "[kg NaOH]": unit = "[kg NaOH - kilogram wodorotlenku sodu (soda kaustyczna)]"; break;
                            case "[kg U]": unit = "[kg U - kilogram uranu]"; break;
                            case "[kWh]": unit = "[kWh - kilowatogodzina]"; break;
                            case "[l alc. 100%]": unit = "[l alc. 100% - litr czystego (100%) alkoholu]"; break;
                            case "[hl alc. 100%]": unit = "[hl alc. 100% - hektolitr 100% vol. alkoholu etylowego]"; break;
                            case "[detal]": unit = "[detal - wartość wg max ceny detalicznej]"; break;
                            case "[hl*Plato]": unit = "[hl*Plato - hektolitr * Plato]"; break;
                            case "[l]": unit = "[l - litr]"; break;
                            case "[1000 p/st]": unit = "[1000 p/st - tysiąc sztuk]"; break;
                            case "[1000 pa]": unit = "[1000 pa - tysiąc par]"; break;
                            case "[m2]": unit = "[m2 - metr kwadratowy]"; break;
                            case "[m3]": unit = "[m3 - metr sześcienny]"; break;
                            case "[m]": unit = "[m - metr]"; break;
                            case "[1000 kWh]": unit = "[1000 kWh - tysiąc kilowatogodzin]"; break;
                            case "[p/st]": unit = "[p/st - ilość sztuk]"; break;
                            case "[ce/el]": unit = "[ce/el - ilość ogniw]"; break;
                            case "[pa]": unit = "[pa - ilość par]"; break;
                            case "[TJ]": unit = "[TJ - teradżul (wartość opałowa górna)]"; break;
                            case "[1000 kg]": unit = "[1000 kg - tona]"; break;
                            case "[rok]": unit = "[rok - wiek samochodu w latach]"; break;
                            case "[kg/tot/alc]": unit = "[kg/tot/alc - kilogram całkowitego alkoholu]"; break;
                            case "[l alc.]": unit = "[l alc. - litr alkoholu 100%]"; break;
                            case "[1000 m3]": unit = "[1000 m3 - tysiąc metrów sześciennych]"; break;
                            case "[100 kg/net eda]": unit = "[100 kg/net eda - sto kilogramów suchej masy netto]"; break;
                            case "[kg/net eda]": unit = "[kg/net eda - kilogram suchej masy netto]"; break;
                            case "[1000 kg/net eda]": unit = "[1000 kg/net eda - tona suchej masy netto]"; break;
                            case "[100 kg psz]": unit = "[100 kg psz - sto kilogramów pszenicy zwyczajnej]"; break;
                            case "[100 kg/br]": unit = "[100 kg/br - sto kilogramów brutto]"; break;
                            case "[kg/br]": unit = "[kg/br - kilogram brutto]"; break;
                            case "[1000 kg/br]": unit = "[1000 kg/br - tona brutto]"; break;
                            case "[1000 kg/biodiesel]": unit = "[1000 kg/biodiesel - tona zawartości biodiesla]"; break;
                            case "[1000 kg/zawartość paliwa]": unit = "[1000 kg/zawartość paliwa - tona zawartości paliwa (w postaci łoju, stearyny, parafiny lub innych wosków, włącznie z knotem)]"; break;
                            case "[100 kg poids vif]": unit = "[100 kg poids vif - sto kilogramów wagi żywca]"; break;
                            case "[100 kg/net mas]": unit = "[100 kg/net mas - sto kilogramów suchej substancji netto]"; break;
                            case "[1000 kg/net mas]": unit = "[1000 kg/net mas - tona suchej substancji netto]"; break;
                            case "[kg/lactic matter]": unit = "[kg/lactic matter - kilogram masy mlecznej]"; break;
                            case "[100 kg/std qual]": unit = "[100 kg/std qual - sto kilogramów cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                            case "[1000 kg/std qual]": unit = "[1000 kg/std qual - tona cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                            case "[100 kg cuk]": unit = "[100 kg cuk - sto kilogramów cukru białego]"; break;
                            case "[kg/dry lactic matter]": unit = "[kg/dry lactic matter - kilogram suchej masy mlecznej]"; break;
                            case "[% za/rok]": unit = "[% za/rok - % za wiek samochodu w latach]"; break;
                            case "[% vol/hl]": unit = "[% vol/hl - % objętości / hektolitr]"; break;
                            case "[% sacchar./100 kg]": unit = "[% sacchar./100 kg - za 1 % masy sacharozy/100 kg]"; break;
                            case "[% sacchar./1000 kg]": unit = "[% sacchar./1000 kg - za 1 % masy sacharozy/1000 kg]"; break;
                            case "[% sacchar.]": unit = "[% sacchar. - za 1 % masy sacharozy]"; break;
                            case "[Watt]": unit = "Waty"; break;
                            case "[kg/std qual]": unit = "[kg/std qual - kilogram cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                        }
                        else
                            switch (j)
                            {
                                case "[% vol]": unit = "[% vol - % objętości]"; break;
                                case "[ct/l]": unit = "[ct/l - capacity in tons]"; break;
                                case "[100 p/st]": unit = "[100 p/st - 100 items]"; break;
                                case "[c/k]": unit = "[c/k - carat (1 metric carat = 2 x 10-4 kg)]"; break;
                                case "[kg DHS]": unit = "[kg DHS - kilogram dihydrostreptomycyny]"; break;
                                case "[100 kg]": unit = "[100 kg - sto kilogramów]"; break;
                                case "[EUR]": unit = "[EUR - Euro]"; break;
                                case "[gi F/S]": unit = "[gi F/S - gram of fissile isotopes]"; break;
                                case "[GJ]": unit = "[GJ - gigajoule]"; break;
                                case "[g]": unit = "[g - gram]"; break;
                                case "[GT]": unit = "[GT - tonaż brutto]"; break;
                                case "[hl]": unit = "[hl - hektolitr]"; break;
                                case "[100 m]": unit = "[100 m - sto metrów]"; break;
                                case "[kg C5H14CINO]": unit = "[kg C5H14CINO - kilogram chlorku choliny]"; break;
                                case "[tonne KCl]": unit = "[tonne KCl - tona chlorku potasu]"; break;
                                case "[kg]": unit = "[kg - kilogram]"; break;
                                case "[1000 l]": unit = "[1000 l - 1000 liter]"; break;
                                case "[kg met.am.]": unit = "[kg met.am. - kilogram of methylamine]"; break;
                                case "[kg methylamines]": unit = "[kg metyloamin]"; break;
                                case "[km]": unit = "[km - kilometr]"; break;
                                case "[kg N]": unit = "[kg N - kilogram azotu]"; break;
                                case "[kg H2O2]": unit = "[kg H2O2 - kilogram nadtlenku wodoru]"; break;
                                case "[kg KOH]": unit = "[kg KOH - kilogram wodorotlenku potasu]"; break;
                                case "[kg K2O]": unit = "[kg K2O - kilogram tlenku potasu]"; break;
                                case "[kg K20]": unit = "[kg K2O - kilogram tlenku potasu]"; break;
                                case "[kg P2O5]": unit = "[kg P2O5 - kilogram pieciotlenku fosforu]"; break;
                                case "[kg 90% sdt]": unit = "[kg 90% sdt - kilogram substancji w stanie suchym 90%]"; break;
                                case "[kg 90 % sdt]": unit = "[kg 90% sdt - kilogram substancji w stanie suchym 90%]"; break;
                                case "[kg NaOH]": unit = "[kg NaOH - kilogram wodorotlenku sodu (soda kaustyczna)]"; break;
                                case "[kg U]": unit = "[kg U - kilogram uranu]"; break;
                                case "[kWh]": unit = "[kWh - kilowatogodzina]"; break;
                                case "[l alc. 100%]": unit = "[l alc. 100% - litr czystego (100%) alkoholu]"; break;
                                case "[hl alc. 100%]": unit = "[hl alc. 100% - hektolitr 100% vol. alkoholu etylowego]"; break;
                                case "[detal]": unit = "[detal - wartość wg max ceny detalicznej]"; break;
                                case "[hl*Plato]": unit = "[hl*Plato - hektolitr * Plato]"; break;
                                case "[l]": unit = "[l - litre]"; break;
                                case "[1000 p/st]": unit = "[1000 p/st - 1000 sztuk]"; break;
                                case "[1000 pa]": unit = "[1000 pa - 1000 par]"; break;
                                case "[m2]": unit = "[m2 - metr kwadratowy]"; break;
                                case "[m3]": unit = "[m3 - metr szescienny]"; break;
                                case "[m]": unit = "[m - metr]"; break;
                                case "[1000 kWh]": unit = "[1000 kWh - 1000 kilowatogodzin]"; break;
                                case "[p/st]": unit = "[p/st - ilość sztuk]"; break;
                                case "[ce/el]": unit = "[ce/el - ilość cel]"; break;
                                case "[pa]": unit = "[pa - ilość par]"; break;
                                case "[TJ]": unit = "[TJ - teradżul (wartość opałowa górna)]"; break;
                                case "[1000 kg]": unit = "[1000 kg - tona]"; break;
                                case "[rok]": unit = "[rok - wiek samochodu w latach]"; break;
                                case "[kg/tot/alc]": unit = "[kg/tot/alc - kilogramów czystego alkoholu]"; break;
                                case "[l alc.]": unit = "[l alc. - litrów alcoholu 100%]"; break;
                                case "[1000 m3]": unit = "[1000 m3 - 1000 metrów szaściennych]"; break;
                                case "[100 kg/net eda]": unit = "[100 kg/net eda - sto kilogramów suchej masy netto]"; break;
                                case "[kg/net eda]": unit = "[kg/net eda - kilogram suchej masy]"; break;
                                case "[1000 kg/net eda]": unit = "[1000 kg/net eda - tona suchej masy netto]"; break;
                                case "[100 kg psz]": unit = "[100 kg psz - sto kilogramów pszenicy zwyczajnej]"; break;
                                case "[100 kg/br]": unit = "[100 kg/br - sto kilogramów brutto]"; break;
                                case "[kg/br]": unit = "[kg/br - kilogram brutto]"; break;
                                case "[1000 kg/br]": unit = "[1000 kg/br - tona brutto]"; break;
                                case "[1000 kg/biodiesel]": unit = "[1000 kg/biodiesel - tona zawartości biodiesla]"; break;
                                case "[1000 kg/zawartość paliwa]": unit = "[1000 kg/zawartość paliwa - tona zawartości paliwa (w postaci łoju, stearyny, parafiny lub innych wosków, włącznie z knotem)]"; break;
                                case "[100 kg poids vif]": unit = "[100 kg poids vif - sto kilogramów wagi żywca]"; break;
                                case "[100 kg/net mas]": unit = "[100 kg/net mas - sto kilogramów suchej substancji netto]"; break;
                                case "[1000 kg/net mas]": unit = "[1000 kg/net mas - tona suchej substancji netto]"; break;
                                case "[kg/lactic matter]": unit = "[kg/lactic matter - kilogram masy mlecznej]"; break;
                                case "[100 kg/std qual]": unit = "[100 kg/std qual - sto kilogramów cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                                case "[1000 kg/std qual]": unit = "[1000 kg/std qual - tona cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                                case "[100 kg cuk]": unit = "[100 kg cuk - sto kilogramów cukru białego]"; break;
                                case "[kg/dry lactic matter]": unit = "[kg/dry lactic matter - kilogram suchej masy mlecznej]"; break;
                                case "[% za/rok]": unit = "[% za/rok - % za wiek samochodu w latach]"; break;
                                case "[% vol/hl]": unit = "[% vol/hl - % objętości / hektolitr]"; break;
                                case "[% sacchar./100 kg]": unit = "[% sacchar./100 kg - za 1 % masy sacharozy/100 kg]"; break;
                                case "[% sacchar./1000 kg]": unit = "[% sacchar./1000 kg - za 1 % masy sacharozy/1000 kg]"; break;
                                case "[% sacchar.]": unit = "[% sacchar. - za 1 % masy sacharozy]"; break;
                                case "[Watt]": unit = "Watts"; break;
                                case "[kg/std qual]": unit = "[kg/std qual - kg cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                            }
                    }
                    else
                        unit = "";
                    // opis is emptied on every leaf pick that reaches this point. Nothing in this
                    // class fills it.
                    opis = "";
                }
            }
            catch (Exception)
            {
                // Reached when nothing is selected or the text is too short. Only unit is emptied;
                // productCode and rezultat keep their earlier values.
                unit = "";
            }
            // Hiding rather than closing keeps the instance and its fields available for the
            // caller to read.
            this.Hide();
        }
        /// <summary>
        /// Runs ok whatever is selected, so with no leaf selected the form still hides without a
        /// new result.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ok();
        }
        private void TaryfaF_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user becomes a hide. Closes for other reasons, such as
            // the application exiting, go through so the form can be disposed.
            if (e.CloseReason != CloseReason.UserClosing) return;
            this.Hide();
            e.Cancel = true;
        }
        /// <summary>
        /// Unlike the OK button, a double-click acts only on a leaf, so double-clicking a branch
        /// keeps the form open. With no selection the null access throws and is swallowed, and
        /// nothing happens.
        /// </summary>
        private void taryfaTree_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (taryfaTree.SelectedNode.Nodes.Count == 0)
                    ok();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sets the window title by language when the form first loads, replacing the Polish
        /// default that InitializeComponent assigns.
        /// </summary>
        private void TaryfaF_Load(object sender, EventArgs e)
        {
            if (DeklF.IsPolish)
                this.Text = "ist@t  -  Taryfa";
            else
                this.Text = "ist@t  -  Tariff";
        }
        /// <summary>
        /// Disposes the designer-created components along with the form when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the tree filling the area above a 60-pixel bottom panel that holds the OK
        /// button. It also attaches the handlers for double-click, button click, load and closing.
        /// TopMost keeps the window above other windows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaryfaF));
            this.taryfaTree = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // taryfaTree
            // 
            this.taryfaTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taryfaTree.Location = new System.Drawing.Point(0, 0);
            this.taryfaTree.Name = "taryfaTree";
            this.taryfaTree.Size = new System.Drawing.Size(680, 456);
            this.taryfaTree.TabIndex = 1;
            this.taryfaTree.DoubleClick += new System.EventHandler(this.taryfaTree_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 456);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 60);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(95, 21);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.taryfaTree);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 456);
            this.panel2.TabIndex = 3;
            // 
            // TaryfaF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 516);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TaryfaF";
            this.Text = "ist@t  -  Taryfa";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TaryfaF_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TaryfaF_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
