using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace istat.Tests
{
    // Drives DeklF as a user would: reads its controls by name and answers the modal dialogs it opens.
    static class Okna
    {
        const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static;

        public static List<string> Komunikaty = new List<string>();
        public static List<string> Otwarte = new List<string>();

        public static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, Prywatne).GetValue(obiekt);
        }

        public static void Ustaw(object obiekt, string nazwa, object wartosc)
        {
            obiekt.GetType().GetField(nazwa, Prywatne).SetValue(obiekt, wartosc);
        }

        public static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
        {
            return obiekt.GetType().GetMethod(metoda, Prywatne).Invoke(obiekt, argumenty);
        }

        public static void Kliknij(object forma, string pozycjaMenu, params object[] odpowiedzi)
        {
            Odpowiadaj(() => Pole<ToolStripMenuItem>(forma, pozycjaMenu).PerformClick(), odpowiedzi);
        }

        // Answers, in order: DialogResult for a message box, a path (or DialogResult.Cancel) for a file
        // dialog, Action<Form> for any other window. Messages shown land in Komunikaty.
        public static void Odpowiadaj(Action akcja, params object[] odpowiedzi)
        {
            Queue<object> kolejka = new Queue<object>(odpowiedzi);
            HashSet<Form> obsluzone = new HashSet<Form>();
            Exception blad = null;
            Komunikaty.Clear();
            Otwarte.Clear();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || obsluzone.Contains(f))
                        continue;
                    obsluzone.Add(f);
                    try
                    {
                        Odpowiedz(f, kolejka.Count > 0 ? kolejka.Dequeue() : DialogResult.Cancel);
                    }
                    catch (Exception e)
                    {
                        // An answer that fails closes its window, so that the test fails instead of hanging.
                        blad = blad ?? e;
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                akcja();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (blad != null)
                throw new Exception("Odpowiedź na okno nie powiodła się", blad);
            Assert.Empty(kolejka);
        }

        static void Odpowiedz(Form f, object odpowiedz)
        {
            string typ = f.GetType().Name;
            Otwarte.Add(typ);
            if (typ == "MessageBoxForm")
            {
                Komunikaty.Add(Pole<string>(f, "msgbox_text"));
                Button[] przyciski = Pole<Button[]>(f, "buttons");
                string[] nazwy = { odpowiedz.ToString(), odpowiedz.Equals(DialogResult.Yes) ? "Tak" : odpowiedz.Equals(DialogResult.No) ? "Nie" : "Anuluj" };
                Button przycisk = przyciski.FirstOrDefault(b => b != null && nazwy.Contains(b.Text.Replace("&", "")))
                    ?? przyciski.First(b => b != null);
                przycisk.PerformClick();
            }
            else if (typ == "DialogForm")
            {
                FileDialog dialog = (FileDialog)f.GetType().GetField("owner", Prywatne).GetValue(f);
                if (odpowiedz is string)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Prywatne).GetValue(dialog)).Text = (string)odpowiedz;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Prywatne).GetValue(dialog)).PerformClick();
                }
                else
                    ((Button)typeof(FileDialog).GetField("cancelButton", Prywatne).GetValue(dialog)).PerformClick();
            }
            else if (odpowiedz is Action<Form>)
                ((Action<Form>)odpowiedz)(f);
            else
                f.DialogResult = (DialogResult)odpowiedz;
        }
    }
}
