/*
 * Supplies the designer smart-tag panel for a PrinterSelector, limited to four appearance
 * settings. Getters read the wrapped control directly, and setters go through TypeDescriptor so
 * designer change tracking sees each edit. GetSortedActionItems names the same four properties
 * under a single header so the panel can bind them by reflection.
 */
using System.ComponentModel;
using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design;
#nullable disable
/// <summary>
/// The primary constructor passes the designed control to the generic base; PrinterSelectorDesigner
/// creates a new one on each ActionLists request.
/// </summary>
internal sealed class PrinterSelectorActionList(PrinterSelector component) : GenericDesignerActionList<PrinterSelector>(component)
{
    public BackStyleType BackStyleType
    {
        get => Component.BackStyleType;
        set
        {
            // The name string must match the control's member exactly, or the descriptor is null
            // and SetValue throws.
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["BackStyleType"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public bool ListeEnabled
    {
        get => Component.ListeEnabled;
        set
        {
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["ListeEnabled"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public bool ShowLabel
    {
        get => Component.ShowLabel;
        set
        {
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["ShowLabel"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public string LabelText
    {
        get => Component.LabelText;
        set
        {
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["LabelText"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    /// <summary>
    /// All four items share the header's category, so they render as one group in the order added.
    /// </summary>
    public override DesignerActionItemCollection GetSortedActionItems()
    {
        DesignerActionItemCollection designerActionItemCollection = new DesignerActionItemCollection();
        designerActionItemCollection.Add(new DesignerActionHeaderItem("Apparence", "Apparence"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("BackStyleType", "BackStyleType", "Apparence", "Définissez le style fond du contrôle"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("ListeEnabled", "ListeEnabled", "Apparence", "Définissez si le contrôle est activé"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("ShowLabel", "ShowLabel", "Apparence", "Définissez si le titre affiché"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("LabelText", "LabelText", "Apparence", "Titre affiché"));
        return designerActionItemCollection;
    }
}
