using System.Windows.Forms;

namespace Stat4cctv
{
    /// <summary>
    /// Okno tagów nagrań; ta część programu używa tylko jego utworzenia.
    /// </summary>
    public class FormTagi : Form
    {
        public FormTagi()
        {
            this.Text = "Stat4cctv - Tagi";
        }
    }
}
