using Krypton.Toolkit;
using System.Windows.Forms;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    /// <summary>
    /// Représente une colonne d'un contrôle <see cref="DataGridView"/> permettant d'activer/désactiver et de masquer le bouton
    /// </summary>
    public sealed class DataGridViewEnhancedButtonColumn : KryptonDataGridViewButtonColumn
    {
        /// <summary>
        /// Crée une nouvelle instance de <see cref="DataGridViewEnhancedButtonColumn"/>
        /// </summary>
        public DataGridViewEnhancedButtonColumn() : base() => CellTemplate = new DataGridViewEnhancedButtonCell();
    }
}
