/*
 * Provides the designer smart-tag panel for LabeledOpenFileTextBox. The designer hands the panel
 * one LabeledOpenFileTextBoxActionList built over its Control. GetSortedActionItems then tells the
 * panel which properties of that list to show, split into an appearance group and a file group.
 * Each property returns the control's current value and sets new values through the control's
 * PropertyDescriptor. As a result, panel edits reach the designer the same way Properties-window
 * edits do.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design
{
    /// <summary>
    /// Smart-tag action list for LabeledOpenFileTextBox; its property names must match both the
    /// memberName strings in GetSortedActionItems and the control's own property names.
    /// </summary>
    internal sealed class LabeledOpenFileTextBoxActionList : GenericDesignerActionList<LabeledOpenFileTextBox>
    {
        public LabeledOpenFileTextBoxActionList(LabeledOpenFileTextBox component) : base(component)
        {
        }

        /// <summary>
        /// Writing through TypeDescriptor rather than assigning the control property directly lets
        /// the designer record the change, so it can be undone and is serialized. The literal name
        /// must match the control's property; an unknown name makes the indexer return null and
        /// SetValue throw.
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
        /// Declared with new because a member named Text is inherited; this one forwards to the
        /// control's Text with the same descriptor pattern.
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
        /// The file name is forwarded as typed; no path check happens here.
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
        /// The filter string is not parsed here; it reaches the control exactly as entered in the
        /// panel.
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
        /// Lists two groups in display order: "Apparence" for look and behaviour, then the group
        /// whose header reads "Gestion du fichier" under category "Fichier". An item sits under the
        /// header that carries the same category string.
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
    /// Designer for LabeledOpenFileTextBox whose one added member exposes the smart-tag action
    /// list.
    /// </summary>
    internal sealed class LabeledOpenFileTextBoxDesigner : GenericControlDesigner<LabeledOpenFileTextBox>
    {
        /// <summary>
        /// A fresh list is created on each access around the base's Control. It holds no values of
        /// its own, so it always reflects the control's current state.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                DesignerActionListCollection actionLists = new();
                LabeledOpenFileTextBoxActionList actionList = new(Control);

                actionLists.Add(actionList);

                return actionLists;
            }
        }
    }
}
