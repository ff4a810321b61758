/*
 * Supplies the designer smart-tag panel for LabeledSaveFileTextBox. On each request for
 * ActionLists, LabeledSaveFileTextBoxDesigner wraps its Control in a
 * LabeledSaveFileTextBoxActionList. The panel reads GetSortedActionItems to decide which of that
 * list's properties to show and in which group. Each property getter returns the control's value.
 * Each setter goes through the control's PropertyDescriptor, so the designer sees the change as a
 * normal property edit.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design
{
    /// <summary>
    /// Smart-tag action list for LabeledSaveFileTextBox. The panel binds each item by reflection,
    /// so each memberName in GetSortedActionItems must equal a property name here.
    /// </summary>
    internal sealed class LabeledSaveFileTextBoxActionList : GenericDesignerActionList<LabeledSaveFileTextBox>
    {
        public LabeledSaveFileTextBoxActionList(LabeledSaveFileTextBox component) : base(component)
        {
        }

        /// <summary>
        /// The setter looks up the control's property by name and sets it through the descriptor.
        /// This keeps undo and designer-code serialization working, which a direct assignment would
        /// bypass. If the string names no property, the indexer yields null and SetValue throws.
        /// </summary>
        public BackStyleType BackStyleType
        {
            get { return Component.BackStyleType; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["BackStyleType"];
                descriptor.SetValue(Component, value);
            }
        }

        public bool TextEnabled
        {
            get { return Component.TextEnabled; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["TextEnabled"];
                descriptor.SetValue(Component, value);
            }
        }

        public bool ReadOnly
        {
            get { return Component.ReadOnly; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["ReadOnly"];
                descriptor.SetValue(Component, value);
            }
        }

        public bool ShowLabel
        {
            get { return Component.ShowLabel; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["ShowLabel"];
                descriptor.SetValue(Component, value);
            }
        }

        public string LabelText
        {
            get { return Component.LabelText; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["LabelText"];
                descriptor.SetValue(Component, value);
            }
        }

        /// <summary>
        /// new hides an inherited member named Text; this version forwards to the control's Text
        /// through its descriptor.
        /// </summary>
        public new string Text
        {
            get { return Component.Text; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["Text"];
                descriptor.SetValue(Component, value);
            }
        }

        /// <summary>
        /// Passed to the control as entered; this class does not check the path.
        /// </summary>
        public string NomFichier
        {
            get { return Component.NomFichier; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["NomFichier"];
                descriptor.SetValue(Component, value);
            }
        }

        public string InitialDirectory
        {
            get { return Component.InitialDirectory; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["InitialDirectory"];
                descriptor.SetValue(Component, value);
            }
        }

        /// <summary>
        /// No parsing of the filter happens here; the text reaches the control unchanged.
        /// </summary>
        public string Filter
        {
            get { return Component.Filter; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["Filter"];
                descriptor.SetValue(Component, value);
            }
        }

        /// <summary>
        /// Builds the ordered panel content: header "Apparence" and its five properties, then
        /// header "Gestion du fichier" with category "Fichier" and its three. Items are grouped
        /// under the header with the matching category, and the last argument of each item is its
        /// description text.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items = new()
            {
                // Add an entry for the Apparence section
                // It will show a label bolded, tells this is a new section
                new DesignerActionHeaderItem("Apparence", "Apparence"),
                new DesignerActionPropertyItem("BackStyleType", "BackStyleType", "Apparence", "Définissez le style fond du contrôle"),
                new DesignerActionPropertyItem("ReadOnly", "ReadOnly", "Apparence", "Définissez si le contrôle est en lecture seule"),
                new DesignerActionPropertyItem("TextEnabled", "TextEnabled", "Apparence", "Définissez si le contrôle est activé"),
                new DesignerActionPropertyItem("ShowLabel", "ShowLabel", "Apparence", "Définissez si le titre affiché"),
                new DesignerActionPropertyItem("LabelText", "LabelText", "Apparence", "Titre affiché"),

                // Then for a Fichier gestion section
                new DesignerActionHeaderItem("Gestion du fichier", "Fichier"),
                new DesignerActionPropertyItem("NomFichier", "NomFichier", "Fichier", "Définissez le nom complet du fichier"),
                new DesignerActionPropertyItem("InitialDirectory", "InitialDirectory", "Fichier", "Définissez le chemin du répertoire initial"),
                new DesignerActionPropertyItem("Filter", "Filter", "Fichier", "Filtre pour définir les extensions de fichier à sélectionner")
            };

            return items;
        }
    }
    /// <summary>
    /// Designer for LabeledSaveFileTextBox; it adds nothing beyond the smart-tag action list.
    /// </summary>
    internal sealed class LabeledSaveFileTextBoxDesigner : GenericControlDesigner<LabeledSaveFileTextBox>
    {
        /// <summary>
        /// Each access yields a new collection holding one action list over the base's Control.
        /// Since that list only reads and writes through to the control, a new instance shows
        /// current values.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                DesignerActionListCollection actionLists = new();
                LabeledSaveFileTextBoxActionList actionList = new(Control);

                actionLists.Add(actionList);

                return actionLists;
            }
        }
    }
}
