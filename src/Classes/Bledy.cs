/*
 * Holds validation errors as read-only records of position, field name and message. Bledy is a
 * list that Dodaj fills one record at a time.
 */
using System.Collections.Generic;

namespace istat
{
    public class Blad
    {
        private int _pozycja;
        private string _pole, _opis;
        public Blad(int pozycja, string pole, string opis)
        {
            _pozycja = pozycja;
            _pole = pole;
            _opis = opis;
        }
        public int pozycja
        {
            get { return this._pozycja; }
        }
        public string pole
        {
            get { return this._pole; }
        }
        public string opis
        {
            get { return this._opis; }
        }
    }
    public class Bledy : List<Blad>
    {
        /// <summary>
        /// Wraps the three values in a new Blad and appends it. Entries keep insertion order, and
        /// duplicates are kept.
        /// </summary>
        public void Dodaj(int pozycja, string pole, string opis)
        {
            Add(new Blad(pozycja, pole, opis));
        }
    }
}
