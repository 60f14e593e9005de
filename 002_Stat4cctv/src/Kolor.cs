using System;
using System.Windows.Forms;

namespace Stat4cctv
{
    /// <summary>
    /// A colour row from the kolor table, shown in combo boxes by its znaczenie.
    /// </summary>
    public class Kolor
    {
        #region Fields

        private string _znaczenie;
        private int _id, _r, _g, _b;

        #endregion

        #region "variables"

        /// <summary>
        /// Nazwa koloru
        /// </summary>
        public String znaczenie
        {
            get { return _znaczenie; }
            set { this._znaczenie = value; }
        }
        /// <summary>
        /// ID koloru w bazie danych
        /// </summary>
        public int id
        {
            get { return _id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Wartość skladowej RED
        /// </summary>
        public int r
        {
            get { return _r; }
            set { this._r = value; }
        }

        /// <summary>
        /// Wartość skladowej GREEN
        /// </summary>
        public int g
        {
            get { return _g; }
            set { this._g = value; }
        }

        /// <summary>
        /// Wartość skladowej BLUE
        /// </summary>
        public int b
        {
            get { return _b; }
            set { this._b = value; }
        }

        #endregion

        #region Initializer

        /// <summary>
        /// ID koloru w bazie danych.
        /// Wartości składowe RGB.
        /// Znaczenie koloru.
        /// </summary>
        public Kolor(int id, int r, int g, int b, String znaczenie)
        {
            this.znaczenie = znaczenie;
            this.r = r;
            this.g = g;
            this.b = b;
            this.id = id;
        }

        #endregion

        #region "ToString()"
        /// <summary>
        /// Combo boxes display items through this, so an empty znaczenie shows as a blank entry.
        /// </summary>
        public override string ToString()
        {
            return znaczenie;
        }

        #endregion

        /// <summary>
        /// Matching is by database id only, not by the RGB values, and returns -1 when no item has
        /// that id. Every item must be a Kolor, or the cast yields null and throws.
        /// </summary>
        public static int FindKolor(Kolor k, ref ComboBox list)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                if ((list.Items[i] as Kolor).id == k.id)
                    return i;
            }
            return -1;
        }
    }
}
