/*
 * Provides the designer smart-tag panel for LabeledSelectFolderTextBox. The designer gives the
 * panel one LabeledSelectFolderTextBoxActionList around its Control. GetSortedActionItems tells
 * the panel which of that list's properties to show, split into an appearance group and a folder
 * group. Getters read the control's values, and setters write through the control's
 * PropertyDescriptor, so the designer treats panel edits like any other property change.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design
{
    /// <summary>
    /// Smart-tag action list for LabeledSelectFolderTextBox; each public property must carry the
    /// same name as its memberName in GetSortedActionItems and as the control property it forwards
    /// to.
    /// </summary>
    internal sealed class LabeledSelectFolderTextBoxActionList : GenericDesignerActionList<LabeledSelectFolderTextBox>
    {
        public LabeledSelectFolderTextBoxActionList(LabeledSelectFolderTextBox component) : base(component)
        {
        }

        /// <summary>
        /// Setting through the descriptor instead of the control property directly lets the
        /// designer track the change for undo and serialization. An unknown name makes the indexer
        /// return null and SetValue throw.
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
        /// Declared with new because an inherited member is named Text; it forwards to the
        /// control's Text like the other properties.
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
        /// The folder path is passed on as entered; nothing here checks that it exists.
        /// </summary>
        public string NomRepertoire
        {
            get { return Component.NomRepertoire; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["NomRepertoire"];
                descriptor.SetValue(Component, value);
            }
        }

        /// <summary>
        /// Typed as the Environment.SpecialFolder enum, so the panel offers the enum's named values
        /// rather than free text, and only those values can be chosen.
        /// </summary>
        public Environment.SpecialFolder RootFolder
        {
            get { return Component.RootFolder; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["RootFolder"];
                descriptor.SetValue(Component, value);
            }
        }

        /// <summary>
        /// Two groups in display order: "Apparence", then a header whose visible text reads
        /// "Gestion du fichier" but whose category is "Répertoire". Items are placed by that
        /// category string, so NomRepertoire and RootFolder appear under it.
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
                new DesignerActionHeaderItem("Gestion du fichier", "Répertoire"),
                new DesignerActionPropertyItem("NomRepertoire", "NomRepertoire", "Répertoire", "Définissez le nom complet du répertoire"),
                new DesignerActionPropertyItem("RootFolder", "RootFolder", "Répertoire", "Définissez le chemin du répertoire initial")
            };

            return items;
        }
    }
    /// <summary>
    /// Designer for LabeledSelectFolderTextBox; its only added member is the smart-tag action list.
    /// </summary>
    internal sealed class LabeledSelectFolderTextBoxDesigner : GenericControlDesigner<LabeledSelectFolderTextBox>
    {
        /// <summary>
        /// Rebuilt on each access around the base's Control. Because the action list stores nothing
        /// of its own, a new instance still shows the control's current values.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                DesignerActionListCollection actionLists = new();
                LabeledSelectFolderTextBoxActionList actionList = new(Control);

                actionLists.Add(actionList);

                return actionLists;
            }
        }
    }
}
