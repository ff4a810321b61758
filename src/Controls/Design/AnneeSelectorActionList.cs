/*
 * Exposes five AnneeSelector settings in the designer's smart-tag panel and writes each one back
 * to the selected control. Every property reads straight from the component. Each write goes
 * through the component's PropertyDescriptor, so the designer sees it as a normal property edit,
 * with change notifications, undo and code serialization. GetSortedActionItems then groups the
 * five entries under two headers.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design;

/// <summary>
/// Each property name here must match a property on AnneeSelector, because the setters look the
/// descriptor up by that string.
/// </summary>
internal sealed class AnneeSelectorActionList : GenericDesignerActionList<AnneeSelector> {
    public AnneeSelectorActionList(AnneeSelector component) : base(component) { }

    public BackStyleType BackStyleType {
        get => Component.BackStyleType;
        set {
            // A direct `Component.BackStyleType = value` would change the control but not tell the
            // designer, so the edit would be lost when the form is saved.
            var property = TypeDescriptor.GetProperties(Component)["BackStyleType"];
            property.SetValue(Component, value);
        }
    }

    public bool ListeEnabled {
        get => Component.ListeEnabled;
        set {
            var property = TypeDescriptor.GetProperties(Component)["ListeEnabled"];
            property.SetValue(Component, value);
        }
    }

    public bool ShowLabel {
        get => Component.ShowLabel;
        set {
            var property = TypeDescriptor.GetProperties(Component)["ShowLabel"];
            property.SetValue(Component, value);
        }
    }

    public string Titre {
        get => Component.Titre;
        set {
            var property = TypeDescriptor.GetProperties(Component)["Titre"];
            property.SetValue(Component, value);
        }
    }

    public ListSortDirection AnneesSortDirection {
        get => Component.AnneesSortDirection;
        set {
            var property = TypeDescriptor.GetProperties(Component)["AnneesSortDirection"];
            property.SetValue(Component, value);
        }
    }

    /// <summary>
    /// The first argument of each DesignerActionPropertyItem must name a property of this class.
    /// The third argument must equal a header's category, "Apparence" or "AnneeComportement", so
    /// that the item is drawn under that header.
    /// </summary>
    public override DesignerActionItemCollection GetSortedActionItems() {
        var items = new DesignerActionItemCollection
        {
            // Apparence
            new DesignerActionHeaderItem("Apparence", "Apparence"),
            new DesignerActionPropertyItem(nameof(BackStyleType), "BackStyleType", "Apparence", "Définissez le style fond du contrôle"),
            new DesignerActionPropertyItem(nameof(ListeEnabled), "ListeEnabled", "Apparence", "Définissez si le contrôle est activé lorqu'il contient plus d'une année"),
            new DesignerActionPropertyItem(nameof(ShowLabel), "ShowLabel", "Apparence", "Définissez si le titre affiché"),
            new DesignerActionPropertyItem(nameof(Titre), "Titre", "Apparence", "Définissez le titre du contrôle"),

            // Comportements spécifiques données
            new DesignerActionHeaderItem("Gestion des données", "AnneeComportement"),
            new DesignerActionPropertyItem(nameof(AnneesSortDirection), "AnneesSortDirection", "AnneeComportement", "Définissez le mode de tri des années"),
        };
        return items;
    }
}
