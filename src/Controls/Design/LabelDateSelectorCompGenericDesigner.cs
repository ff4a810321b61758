/*
 * Exposes LabeledDateSelector properties in the designer's smart-tag panel, in three groups: the
 * label part, the look of the date field, and the date value with its range.
 * LabeledDateSelectorDesigner wraps the control being designed in a fresh
 * LabeledDateSelectorActionList each time ActionLists is read. The panel calls
 * GetSortedActionItems to learn which properties to show, then reads and writes the list's
 * properties of the same names. Most getters read the control directly while Visible reads through
 * its descriptor, and every setter writes through the component's PropertyDescriptor so the
 * designer records the change.
 */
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
    /// Classe Actionlist pour LabeledDateSelector
    /// </summary>
    internal sealed class LabeledDateSelectorActionList : GenericDesignerActionList<LabeledDateSelector>
    {
        /// <summary>
        /// Construction de la classe Actionlist pour le champs date
        /// </summary>
        /// <param name="component">Composant LabeledDateSelector</param>
        public LabeledDateSelectorActionList(LabeledDateSelector component)
            : base(component)
        {
        }

        /// <summary>
        /// Style de fond du controle
        /// </summary>
        public BackStyleType BackStyleType
        {
            // The getter reads the control directly; only writes need to pass through the
            // designer's descriptor.
            get
            {
                return this.Component.BackStyleType;
            }

            set
            {
                // Setting through the PropertyDescriptor instead of the property lets a sited
                // component raise the designer's change notifications, so the new style is
                // undoable and persisted into the form's generated code. A direct assignment would
                // update the control but leave the designer unaware of the edit.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.BackStyleType)];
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
                // nameof ties the descriptor key to the control's property, so a rename there
                // changes this key too instead of leaving a name with no matching descriptor.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.ShowLabel)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Titre du champs contenant la date
        /// </summary>
        public String LabelText
        {
            get
            {
                return this.Component.LabelText;
            }

            set
            {
                // The label text is handed over as entered, null or empty included; this list
                // applies no check of its own.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.LabelText)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion le controle DateSelector est activé
        /// </summary>
        public bool DateEnabled
        {
            get
            {
                return this.Component.DateEnabled;
            }

            set
            {
                // The list exposes DateEnabled, not the inherited Enabled, and the panel entry in
                // the date look group binds to this property.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.DateEnabled)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion le controle est visible
        /// </summary>
        public bool Visible
        {
            get
            {
                // Visible is read through the same descriptor as the setter, which the designer
                // shadows, since the live control stays visible at design time.
                return (bool)TypeDescriptor.GetProperties(this.Component) ["Visible"].GetValue(this.Component);
            }

            set
            {
                // Writing through the same literal-named descriptor that the getter reads keeps
                // the panel's checkbox and the stored value in agreement. Assigning
                // Component.Visible directly would act on the live control instead.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) ["Visible"];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion le controle est en lecture seule
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.Component.ReadOnly;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.ReadOnly)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Format d'affichage de la date
        /// </summary>
        public DateTimePickerFormat Format
        {
            get
            {
                return this.Component.Format;
            }

            set
            {
                // Because the property type is an enum, the panel offers the DateTimePickerFormat
                // members as choices and passes the chosen member through the descriptor.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.Format)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Directive d'avoir les boutons FlechesUp/Down pour changer la date (mois ou heure)
        /// </summary>
        public bool ShowUpDown
        {
            get
            {
                return this.Component.ShowUpDown;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.ShowUpDown)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Afficher la case a cocher pour valider la saisie de la date
        /// </summary>
        public bool ShowCheckBox
        {
            get
            {
                return this.Component.ShowCheckBox;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.ShowCheckBox)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion de la checkbox (en tant que propriété)
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.Component.Checked;
            }

            set
            {
                // Checked is written as a property of its own, so it can be set here whether or
                // not ShowCheckBox is on; this list does not tie the two together.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.Checked)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Valeur de la date selectionnée
        /// </summary>
        public DateTime Value
        {
            get
            {
                return this.Component.Value;
            }

            set
            {
                // The date is passed on unchanged. This list does no check against MinDate or
                // MaxDate, so any clamping or rejection is up to the control's property.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.Value)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Plage de date - valeur minimum
        /// </summary>
        public DateTime MinDate
        {
            get
            {
                return this.Component.MinDate;
            }

            set
            {
                // MinDate and MaxDate are set one at a time, each as its own change. They reach
                // the control in the order the panel edits them.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.MinDate)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Plage de date - valeur maximum
        /// </summary>
        public DateTime MaxDate
        {
            get
            {
                return this.Component.MaxDate;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.MaxDate)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Format personnalisé de la Date
        /// </summary>
        public string CustomFormat
        {
            get
            {
                return this.Component.CustomFormat;
            }

            set
            {
                // The custom format string is stored as given. This list does not check that it is
                // a valid date pattern or that Format is set to use it.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.CustomFormat)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Texte personnalisé affiché si la date est nulle
        /// </summary>
        public string CustomNullText
        {
            get
            {
                return this.Component.CustomNullText;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.CustomNullText)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion de la touch 'Delete' (Suppr.) pour effacer la date
        /// </summary>
        public bool ClearOnDeletePressed
        {
            get
            {
                return this.Component.ClearOnDeletePressed;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(LabeledDateSelector.ClearOnDeletePressed)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Définition de la méthode Designeur pour le contrôle
        /// </summary>
        /// <returns>Structure Designeur pour la partie Action List du contrôle</returns>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // Entry order here is panel order. Three headers are added, each followed by the
            // property entries whose category string matches it: "Apparence" for the label,
            // "ApparenceDate" for the date field's look, and "Date" for its value and range.
            var items = new DesignerActionItemCollection();

            items.Add(new DesignerActionHeaderItem("Apparence", "Apparence"));
            // The first argument names the property of this list that the panel binds to, and the
            // second is the label shown. nameof keeps both equal to the members above, so renaming
            // a property moves its entry with it.
            items.Add(new DesignerActionPropertyItem(nameof(this.BackStyleType), nameof(this.BackStyleType), "Apparence", "Définissez le style fond du contrôle"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ShowLabel), nameof(this.ShowLabel), "Apparence", "Définissez si le titre affiché"));
            items.Add(new DesignerActionPropertyItem(nameof(this.LabelText), nameof(this.LabelText), "Apparence", "Titre affiché"));

            items.Add(new DesignerActionHeaderItem("Apparence de la date", "ApparenceDate"));
            items.Add(new DesignerActionPropertyItem(nameof(this.Format), nameof(this.Format), "ApparenceDate", "Définissez le format de date"));
            items.Add(new DesignerActionPropertyItem(nameof(this.CustomFormat), nameof(this.CustomFormat), "ApparenceDate", "Définissez un format de date personnalisé"));
            items.Add(new DesignerActionPropertyItem(nameof(this.CustomNullText), nameof(this.CustomNullText), "ApparenceDate", "Définissez un texte personnalisé si la date n'est pas définie"));
            items.Add(new DesignerActionPropertyItem(nameof(this.DateEnabled), nameof(this.DateEnabled), "ApparenceDate", "Définissez si le contrôle est activé"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ReadOnly), nameof(this.ReadOnly), "ApparenceDate", "Définissez si le contrôle est en lecture seule"));
            // Visible sits in the date look group, although it reads and writes the whole
            // control's visibility through its descriptor.
            items.Add(new DesignerActionPropertyItem(nameof(this.Visible), nameof(this.Visible), "ApparenceDate", "Définissez si le contrôle est visible"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ShowUpDown), nameof(this.ShowUpDown), "ApparenceDate", "Définissez si le contrôle utilise un UpDown pour la sélection"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ShowCheckBox), nameof(this.ShowCheckBox), "ApparenceDate", "Définissez si on affiche la case à cocher indiquant s'il y a une valeur"));

            items.Add(new DesignerActionHeaderItem("Gestion de la date", "Date"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ClearOnDeletePressed), nameof(this.ClearOnDeletePressed), "Date", "Définissez en tapant <Suppr.>, la date s'efface."));
            items.Add(new DesignerActionPropertyItem(nameof(this.Checked), nameof(this.Checked), "Date", "Définissez si la date est définie"));
            items.Add(new DesignerActionPropertyItem(nameof(this.Value), nameof(this.Value), "Date", "Définissez la date"));
            items.Add(new DesignerActionPropertyItem(nameof(this.MinDate), nameof(this.MinDate), "Date", "Définissez la date minimum acceptée"));
            items.Add(new DesignerActionPropertyItem(nameof(this.MaxDate), nameof(this.MaxDate), "Date", "Définissez la date maximum acceptée"));
            return items;
        }
    }

    /// <summary>
    /// Structure de design pour le contrôle LabeledDateSelector
    /// </summary>
    internal sealed class LabeledDateSelectorDesigner : GenericControlDesigner<LabeledDateSelector>
    {
        /// <summary>
        /// Inclure le composant dans le designer
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                var list = new DesignerActionListCollection();
                // A new list is made on every read, wrapping this.Control, the typed
                // LabeledDateSelector from the generic base. All values are read from the control,
                // so rebuilding the list loses nothing.
                var controlActions = new LabeledDateSelectorActionList(this.Control);
                list.Add(controlActions);
                return list;
            }
        }
    }
}
