using System.ComponentModel;
using System.Windows.Forms;
using GallaTor.UI.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    /// <summary>
    /// Représente une colonne d'un contrôle <see cref="System.Windows.Forms.DataGridView" /> dont la valeur contient un index vers une image dans le <see cref="BaseBitmapSet" /> du jeu <see cref="IconSet" />
    /// </summary>
    public sealed class DataGridViewIconColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// Crée une nouvelle instance de <see cref="DataGridViewIconColumn"/>
        /// </summary>
        public DataGridViewIconColumn() : base(true)
        {
            // A new column starts with the stock DataGridViewIconSet until DefineIconSet replaces
            // it.
            DefaultIconIndex = -1;
            IconSet = new DataGridViewIconSet();
            CellTemplate = new DataGridViewIconCell();
        }

        #region Propriétés

        /// <summary>
        /// Obtient ou définit l'index de l'image par défaut
        /// </summary>
        [DefaultValue(-1)]
        public int DefaultIconIndex { get; set; }

        /// <summary>
        /// Obtient le jeu d'icônes utilisé
        /// </summary>
        /// <remarks>Cette propriété ne peut pas être modifiée : il faut utiliser la méthode <see cref="DefineIconSet" /> pour modifier le jeu d'icônes.</remarks>
        internal BaseBitmapSet? IconSet { get; private set; }

        #endregion

        #region Techniques

        /// <inheritdoc/>
        public override object? Clone()
        {
            // Grid and designer copies of the column go through Clone, so DefaultIconIndex and
            // IconSet must be carried over.
            DataGridViewIconColumn? clone = base.Clone() as DataGridViewIconColumn;
            clone!.DefaultIconIndex = DefaultIconIndex;
            // Only the reference is assigned, so the clone and the original draw from the same
            // icon set.
            clone.IconSet = IconSet;
            return clone;
        }

        /// <summary>
        /// Définit le jeu d'icônes
        /// </summary>
        /// <param name="jeu">Une instance contenant le jeu d'icônes à utiliser</param>
        /// <exception cref="ArgumentNullException"><paramref name="jeu" /> est <see langword="null" /></exception>
        public void DefineIconSet(BaseBitmapSet jeu) => IconSet = jeu ?? throw new ArgumentNullException(nameof(jeu));

        #endregion
    }
}
