/*
 * Holds one goods entry as string column values, the text fields scalanie and notatki, and the
 * flags korekta, anulowanie, scalona and IsNew. TowaryC collects such entries. Every property
 * passes its value straight through to a private field with no checks.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace istat
{
    public class Towar
    {
        /// <summary>
        /// Column values _p10 to _p22; there is no _p21, so there is no Column21. Each is exposed
        /// unchanged through the matching ColumnNN property.
        /// </summary>
        private string _p10, _p11, _p12, _p13, _p14, _p15, _p16, _p17, _p18, _p19, _p20, _p22, _scalanie, _notatki;
        private bool _korekta, _anulowanie;
        private bool _nowa, _scalona;
        /// <summary>
        /// Every string starts empty rather than null, so readers can use the values without null
        /// checks. IsNew starts true and the other flags start false.
        /// </summary>
        public Towar()
        {
            _p10 = _p11 = _p12 = _p13 = _p14 = _p15 = _p16 = _p17 = _p18 = _p19 = _p20 = _p22 = "";
            _korekta = false;
            _anulowanie = false;
            _nowa = true;
            _scalona = false;
            _scalanie = "";
            _notatki = "";
        }
        public bool scalona
        {
            get { return this._scalona; }
            set { this._scalona = value; }
        }
        public string Column10
        {
            get { return this._p10; }
            set { this._p10 = value; }
        }
        public string scalanie
        {
            get { return this._scalanie; }
            set { this._scalanie = value; }
        }
        public string Column11
        {
            get { return this._p11; }
            set { this._p11 = value; }
        }
        public string Column12
        {
            get { return this._p12; }
            set { this._p12 = value; }
        }
        public string Column13
        {
            get { return this._p13; }
            set { this._p13 = value; }
        }
        public string Column14
        {
            get { return this._p14; }
            set { this._p14 = value; }
        }
        public string Column15
        {
            get { return this._p15; }
            set { this._p15 = value; }
        }
        public string Column16
        {
            get { return this._p16; }
            set { this._p16 = value; }
        }
        public string Column17
        {
            get { return this._p17; }
            set { this._p17 = value; }
        }
        public string Column18
        {
            get { return this._p18; }
            set { this._p18 = value; }
        }
        public string Column19
        {
            get { return this._p19; }
            set { this._p19 = value; }
        }
        public string Column20
        {
            get { return this._p20; }
            set { this._p20 = value; }
        }
        public string Column22
        {
            get { return this._p22; }
            set { this._p22 = value; }
        }
        public bool korekta
        {
            get { return this._korekta; }
            set { this._korekta = value; }
        }
        public string notatki
        {
            get { return this._notatki; }
            set { this._notatki = value; }
        }
        public bool anulowanie
        {
            get { return this._anulowanie; }
            set { this._anulowanie = value; }
        }
        /// <summary>
        /// Public name for _nowa. It is true for each newly constructed entry until a caller sets
        /// it false.
        /// </summary>
        public bool IsNew
        {
            get { return this._nowa; }
            set { this._nowa = value; }
        }
    }
    /// <summary>
    /// Behaves exactly as List&lt;Towar&gt;, adding only a parameterless constructor.
    /// </summary>
    public class TowaryC : List<Towar> 
    {
        public TowaryC()
        { }
    }
}
