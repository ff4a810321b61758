using GallaTor.UI.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    /// <summary>
    /// Représente un jeu d'icônes pour une colonne de type <see cref="DataGridViewIconColumn" />
    /// </summary>
    public class DataGridViewIconSet : BaseBitmapSet
    {
        /// <summary>
        /// Crée une nouvelle instance de <see cref="DataGridViewIconSet" />
        /// </summary>
        public DataGridViewIconSet() : base(BitmapSetSize.Small)
        {
            // Every new DataGridViewIconColumn gets this set, so these four entries are what a
            // column can show until DefineIconSet replaces it.
            AddIcon(BasicIcons.NoIcon, CB_Winforms_Krypton_Controls.NoIcon);
            AddIcon(BasicIcons.Ok, CB_Winforms_Krypton_Controls.OK);
            AddIcon(BasicIcons.RedCross, CB_Winforms_Krypton_Controls.RedCross);
            AddIcon(BasicIcons.Warning, CB_Winforms_Krypton_Controls.Warning);
        }
    }
}
