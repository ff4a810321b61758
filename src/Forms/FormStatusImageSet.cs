/*
 * Fills a bitmap set, built with BitmapSetSize.Bitmap32 and keyed by FormIcons values, with
 * pictures from the CB_Winforms_Krypton_Forms resources, all inside the constructor. Each picture
 * is read once, at construction, through that class's resource manager under whatever culture its
 * Culture property holds at that moment, so a later culture change does not refresh this set.
 */
using GallaTor.UI.Core;

namespace GallaTor.Winforms.KryptonToolkit.Forms
{
    /// <summary>
    /// Représentation des icônes de la bibliothèque
    /// </summary>
    /// <seealso cref="BaseBitmapSet" />
    public class FormStatusImageSet : BaseBitmapSet
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FormStatusImageSet"/> class.
        /// Les images indexées sont issues d'un array de ressources
        /// </summary>
        public FormStatusImageSet() : base(BitmapSetSize.Bitmap32)
        {
            // Resources typed as Icon go through AddIcon, matching the return type of each
            // resource property.
            this.AddIcon(FormIcons.DangerJaune, CB_Winforms_Krypton_Forms.DangerJaune);
            this.AddIcon(FormIcons.DangerRouge, CB_Winforms_Krypton_Forms.DangerRouge);
            this.AddIcon(FormIcons.Sablier, CB_Winforms_Krypton_Forms.Sablier);
            this.AddIcon(FormIcons.Loupe, CB_Winforms_Krypton_Forms.Loupe);
            // Ok and Cancel are Bitmap resources rather than Icons, so these two entries take
            // AddImage.
            this.AddImage(FormIcons.Ok, CB_Winforms_Krypton_Forms.Ok);
            this.AddImage(FormIcons.Cancel, CB_Winforms_Krypton_Forms.Cancel);
            this.AddIcon(FormIcons.Imprime, CB_Winforms_Krypton_Forms.Imprime);
            this.AddIcon(FormIcons.Processing, CB_Winforms_Krypton_Forms.Processing);
            this.AddIcon(FormIcons.Ajout, CB_Winforms_Krypton_Forms.Ajout);
            this.AddIcon(FormIcons.CroixRouge, CB_Winforms_Krypton_Forms.CroixRouge);
            this.AddIcon(FormIcons.Disquette, CB_Winforms_Krypton_Forms.Disquette);
            this.AddIcon(FormIcons.Cadenas, CB_Winforms_Krypton_Forms.Cadenas);
            this.AddIcon(FormIcons.Information, CB_Winforms_Krypton_Forms.Information);
            this.AddIcon(FormIcons.Import, CB_Winforms_Krypton_Forms.Import);
            this.AddIcon(FormIcons.Ouvrir, CB_Winforms_Krypton_Forms.Ouvrir);
        }

        #endregion Constructors
    }
}
