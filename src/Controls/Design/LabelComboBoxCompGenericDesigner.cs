using GallaTor.Winforms.KryptonToolkit.Controls.Design;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using GallaTor.Windows;
    using GallaTor.Winforms.Core;

    /// <summary>
    /// Classe Actionlist pour LabeledComboBox
    /// </summary>
    internal sealed class LabeledComboBoxActionList : GenericDesignerActionList<LabeledComboBox>
    {
        /// <summary>
        /// Construction de la classe Actionlist pour le champs liste
        /// </summary>
        /// <param name="component">Composant LabeledComboBox</param>
        public LabeledComboBoxActionList(LabeledComboBox component)
            : base(component)
        {
        }

        /// <summary>
        /// Style de fond du controle
        /// </summary>
        public BackStyleType BackStyleType
        {
            get
            {
                return this.Component.BackStyleType;
            }

            set
            {
                // The change goes through the descriptor so the designer records undo and
                // serializes it. A missing property name would yield a null descriptor and throw.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledComboBox.BackStyleType)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion le controle combobox est activé
        /// </summary>
        public bool ListeEnabled
        {
            get
            {
                return this.Component.ListeEnabled;
            }

            set
            {
                // ListeEnabled is the control's own property, separate from the inherited Enabled.
                // Only ListeEnabled appears in this panel.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledComboBox.ListeEnabled)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion le titre est affiché
        /// </summary>
        public bool ShowLabel
        {
            get
            {
                return this.Component.ShowLabel;
            }

            set
            {
                // ShowLabel and Titre are independent settings, and the text is kept even when the
                // label is hidden.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledComboBox.ShowLabel)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Titre du champs contenant le combobox
        /// </summary>
        public String Titre
        {
            get
            {
                return this.Component.Titre;
            }

            set
            {
                // The string is forwarded unchanged, including null or empty values.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledComboBox.Titre)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Définition de la méthode Designeur pour le contrôle
        /// </summary>
        /// <returns>Structure Designeur pour la partie Action List du contrôle</returns>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // This panel has a single "Apparence" group. Items show in the order added, and their
            // names must match the properties above.
            var items = new DesignerActionItemCollection();

            items.Add(new DesignerActionHeaderItem("Apparence", "Apparence"));
            items.Add(new DesignerActionPropertyItem(nameof(this.BackStyleType), nameof(this.BackStyleType), "Apparence", "Définissez le style fond du contrôle"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ListeEnabled), nameof(this.ListeEnabled), "Apparence", "Définissez si le contrôle est activé"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ShowLabel), nameof(this.ShowLabel), "Apparence", "Définissez si le titre est affiché"));
            items.Add(new DesignerActionPropertyItem(nameof(this.Titre), nameof(this.Titre), "Apparence", "Titre affiché"));
            return items;
        }
    }

    /// <summary>
    /// Structure de design pour le contrôle LabeledComboBox
    /// </summary>
    internal sealed class LabeledComboBoxDesigner : GenericControlDesigner<LabeledComboBox>
    {
        /// <summary>
        /// Inclure le composant dans le designer
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // A fresh action list is built on each request. It keeps no copy of values,
                // reading the component each time.
                var list = new DesignerActionListCollection();
                var controlActions = new LabeledComboBoxActionList(this.Control);
                list.Add(controlActions);
                return list;
            }
        }
    }
}
