/*
 * Supplies the smart-tag panel that the Windows Forms designer shows for a LabeledTextBox. Each
 * property here reads straight from the wrapped control and writes back through TypeDescriptor.
 * GetSortedActionItems lists those same properties by name, so the panel can bind each row to its
 * property by reflection. The designer class creates this list, and the panel then calls these
 * getters and setters as the user edits values.
 */
using System.ComponentModel;
using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design;
#nullable disable
/// <summary>
/// Built by LabeledTextBoxDesigner with the control being designed; the constructor hands that
/// control to the generic base, and every accessor below reaches it through Component.
/// </summary>
internal sealed class LabeledTextBoxActionList : GenericDesignerActionList<LabeledTextBox>
{
    public LabeledTextBoxActionList(LabeledTextBox component)
        : base(component)
    {
    }

    public BackStyleType BackStyleType
    {
        // Reads the live value from the control, so the panel shows the control's current state
        // each time it refreshes.
        get => Component.BackStyleType;
        set
        {
            // Writing through the property descriptor instead of assigning Component.BackStyleType
            // directly lets a sited component raise the designer's component-changing and
            // component-changed notifications, so the edit is recorded for undo and serialized
            // into the form's designer code. The string must match the control's property name
            // exactly; an unknown name yields a null descriptor and the next line throws.
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["BackStyleType"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public bool TextEnabled
    {
        get => Component.TextEnabled;
        set
        {
            // Same descriptor pattern as BackStyleType; every setter below repeats it with its own
            // property name string.
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["TextEnabled"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public Color TextBackColor
    {
        get => Component.TextBackColor;
        set
        {
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["TextBackColor"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public bool ReadOnly
    {
        get => Component.ReadOnly;
        set
        {
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["ReadOnly"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public bool Multiline
    {
        get => Component.Multiline;
        set
        {
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["Multiline"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public ScrollBars ScrollBars
    {
        get => Component.ScrollBars;
        set
        {
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["ScrollBars"];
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

    public string Text
    {
        get => Component.Text;
        set
        {
            // Text goes through the descriptor like the others, so a value typed into the panel
            // lands on the control's Text and is tracked as a normal designer change.
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["Text"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public HorizontalAlignment TextAlign
    {
        get => Component.TextAlign;
        set
        {
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["TextAlign"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public int MaxLength
    {
        get => Component.MaxLength;
        set
        {
            // No range check happens here; the value goes to the control exactly as the panel
            // supplies it.
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["MaxLength"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    public CharacterCasing CharacterCasing
    {
        get => Component.CharacterCasing;
        set
        {
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)["CharacterCasing"];
            propertyDescriptor.SetValue(Component, value);
        }
    }

    /// <summary>
    /// Builds a new collection on each call, and the panel shows items in the order they are added.
    /// Each property item's first argument must equal a public property name on this class, and its
    /// category argument ties it to the header with the matching category.
    /// </summary>
    public override DesignerActionItemCollection GetSortedActionItems()
    {
        DesignerActionItemCollection designerActionItemCollection = new DesignerActionItemCollection();
        designerActionItemCollection.Add(new DesignerActionHeaderItem("Apparence", "Apparence"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("BackStyleType", "BackStyleType", "Apparence", "Définissez le style fond du contrôle"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("ReadOnly", "ReadOnly", "Apparence", "Définissez si le contrôle est en lecture seule"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("TextEnabled", "TextEnabled", "Apparence", "Définissez si le contrôle est activé"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("ShowLabel", "ShowLabel", "Apparence", "Définissez si le titre affiché"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("LabelText", "LabelText", "Apparence", "Titre affiché"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("TextBackColor", "TextBackColor", "Apparence", "Couleur de fond du texte"));
        // This header's display name differs from its category; the property items below refer to
        // the category string, not the displayed title.
        designerActionItemCollection.Add(new DesignerActionHeaderItem("Gestion du texte", "Texte"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("Text", "Text", "Texte", "Définissez le texte"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("TextAlign", "TextAlign", "Texte", "Définissez l'alignement"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("MaxLength", "MaxLength", "Texte", "Définissez la longueur maximale du texte"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("CharacterCasing", "CharacterCasing", "Texte", "Définissez la case des caractères"));
        // Multiline and ScrollBars sit together at the end of the text group, so the two related
        // settings appear next to each other in the panel.
        designerActionItemCollection.Add(new DesignerActionPropertyItem("Multiline", "Multiline", "Texte", "Définissez si le texte peut s'afficher sur plusieures lignes"));
        designerActionItemCollection.Add(new DesignerActionPropertyItem("ScrollBars", "ScrollBars", "Texte", "Définissez si des barre de défilement doivent s'afficher"));
        return designerActionItemCollection;
    }
}
