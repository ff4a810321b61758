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
    /// Classe Actionlist pour DateSelector
    /// </summary>
    internal sealed class DateSelectorActionList : GenericDesignerActionList<DateSelector>
    {
        /// <summary>
        /// Construction de la classe Actionlist pour le champs date
        /// </summary>
        /// <param name="component">Composant DateSelector</param>
        public DateSelectorActionList(DateSelector component)
            : base(component)
        {
        }

        /// <summary>
        /// Format d'affichage de la date
        /// </summary>
        public DateTimePickerFormat Format
        {
            // The getter reads the control directly, while the setter goes through the type
            // descriptor so that the designer sees the change.
            get
            {
                return this.Component.Format;
            }

            set
            {
                // Setting through PropertyDescriptor instead of the control raises
                // component-change notifications. The form designer then records undo, marks the
                // form as modified and serializes the new value into the designer code. Assigning
                // the control's property directly would change it on screen but skip all of that.
                // The indexer returns null when no property has this name, and SetValue would then
                // throw. nameof keeps the lookup in step if DateSelector renames the property.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.Format)];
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
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.ShowUpDown)];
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
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.ShowCheckBox)];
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
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.Checked)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion le controle est activé
        /// </summary>
        public bool Enabled
        {
            get
            {
                // Read through the same descriptor as the setter, which the designer shadows, since
                // the live control stays enabled at design time. The literal name "Enabled" stays
                // valid, as a rename in Control is impossible.
                return (bool)TypeDescriptor.GetProperties(this.Component) ["Enabled"].GetValue(this.Component);
            }

            set
            {
                // The lookup by string has no compile-time check, and a misspelt name makes the
                // indexer return null.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) ["Enabled"];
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
                return (bool)TypeDescriptor.GetProperties(this.Component) ["Visible"].GetValue(this.Component);
            }

            set
            {
                // As with Enabled, the lookup uses a literal name, so it depends on the exact
                // spelling of the inherited property.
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
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.ReadOnly)];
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
                // Range checks between Value, MinDate and MaxDate are left to the control. This
                // panel forwards each edit on its own, in the order the developer makes them.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.Value)];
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
                // MinDate and MaxDate are sent one at a time, so an edit that crosses the other
                // bound reaches the control with the old partner value still set.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.MinDate)];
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
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.MaxDate)];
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
                // CustomFormat is stored whatever Format holds. Whether it is applied depends on
                // the control, not on this panel.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.CustomFormat)];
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
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.CustomNullText)];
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
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DateSelector.ClearOnDeletePressed)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Définition de la méthode Designeur pour le contrôle
        /// </summary>
        /// <returns>Structure Designeur pour la partie Action List du contrôle</returns>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // Items appear in the smart-tag panel in the order they are added here. Each property
            // item's first argument must match a public property of this class exactly, because
            // the panel binds to it by name. nameof guarantees that.
            var items = new DesignerActionItemCollection();

            // The second argument is the category key. Property items whose category string equals
            // it are grouped under this header, so a typo in a category creates a separate,
            // headerless group.
            items.Add(new DesignerActionHeaderItem("Apparence de la date", "ApparenceDate"));
            items.Add(new DesignerActionPropertyItem(nameof(this.Format), nameof(this.Format), "ApparenceDate", "Définissez le format de date"));
            items.Add(new DesignerActionPropertyItem(nameof(this.CustomFormat), nameof(this.CustomFormat), "ApparenceDate", "Définissez un format de date personnalisé"));
            items.Add(new DesignerActionPropertyItem(nameof(this.CustomNullText), nameof(this.CustomNullText), "ApparenceDate", "Définissez un texte personnalisé si la date n'est pas définie"));
            items.Add(new DesignerActionPropertyItem(nameof(this.Enabled), nameof(this.Enabled), "ApparenceDate", "Définissez si le contrôle est activé"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ReadOnly), nameof(this.ReadOnly), "ApparenceDate", "Définissez si le contrôle est en lecture seule"));
            items.Add(new DesignerActionPropertyItem(nameof(this.Visible), nameof(this.Visible), "ApparenceDate", "Définissez si le contrôle est visible"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ShowUpDown), nameof(this.ShowUpDown), "ApparenceDate", "Définissez si le contrôle utilise un UpDown pour la sélection"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ShowCheckBox), nameof(this.ShowCheckBox), "ApparenceDate", "Définissez si on affiche la case à cocher indiquant s'il y a une valeur"));

            // This second group lists value and range settings after the appearance settings.
            items.Add(new DesignerActionHeaderItem("Gestion de la date", "Date"));
            // Range bounds come last, so Value and Checked are edited before MinDate and MaxDate
            // in the panel's reading order.
            items.Add(new DesignerActionPropertyItem(nameof(this.ClearOnDeletePressed), nameof(this.ClearOnDeletePressed), "Date", "Définissez en tapant <Suppr.>, la date s'efface."));
            items.Add(new DesignerActionPropertyItem(nameof(this.Checked), nameof(this.Checked), "Date", "Définissez si la date est définie"));
            items.Add(new DesignerActionPropertyItem(nameof(this.Value), nameof(this.Value), "Date", "Définissez la date"));
            items.Add(new DesignerActionPropertyItem(nameof(this.MinDate), nameof(this.MinDate), "Date", "Définissez la date minimum acceptée"));
            items.Add(new DesignerActionPropertyItem(nameof(this.MaxDate), nameof(this.MaxDate), "Date", "Définissez la date maximum acceptée"));
            return items;
        }
    }

    /// <summary>
    /// Structure de design pour le contrôle DateSelector
    /// </summary>
    internal sealed class DateSelectorDesigner : GenericControlDesigner<DateSelector>
    {
        /// <summary>
        /// Inclure le composant dans le designer
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // A new collection and action list are built on every request. Nothing is cached,
                // and each property reads the live component, so the panel always reflects the
                // control's current state.
                var list = new DesignerActionListCollection();
                // this.Control is already typed as DateSelector by the generic base, so no cast is
                // needed to build the action list.
                var controlActions = new DateSelectorActionList(this.Control);
                list.Add(controlActions);
                return list;
            }
        }
    }
}
