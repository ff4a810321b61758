/*
 * Exposes a set of DecimalTextBox properties in the designer's smart-tag panel.
 * DecimalTextBoxDesigner builds one DecimalTextBoxActionList around the control being designed
 * each time ActionLists is read. The panel then asks that list for its entries through
 * GetSortedActionItems and binds each entry to the same-named property of the list. Every such
 * property reads straight from the control and writes through the component's PropertyDescriptor,
 * so the list itself adds no fields of its own and always reflects the live control.
 */
using GallaTor.Winforms.KryptonToolkit.Controls.Design;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design
{
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using GallaTor.Windows;
    using GallaTor.Winforms.Core;

    /// <summary>
    /// Classe Actionlist pour DecimalTextBox
    /// </summary>
    internal sealed class DecimalTextBoxActionList : GenericDesignerActionList<DecimalTextBox>
    {
        /// <summary>
        /// Construction de la classe Actionlist pour le champs décimal
        /// </summary>
        /// <param name="component">Composant DecimalTextBox</param>
        public DecimalTextBoxActionList(DecimalTextBox component)
            : base(component)
        {
        }

        /// <summary>
        /// Gestion le controle est en lecture seule
        /// </summary>
        public bool ReadOnly
        {
            // The getter reads the control directly, since reading needs no change notification to
            // the designer.
            get
            {
                return this.Component.ReadOnly;
            }

            set
            {
                // Writing goes through the PropertyDescriptor rather than the property itself so
                // that, when the component is sited, the designer's component-change service is
                // told of the edit. That is what lets the change be undone and written into the
                // form's generated code. A plain assignment would update the control without the
                // designer recording it.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DecimalTextBox.ReadOnly)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion le contrôle d'édition de la box saisie
        /// </summary>
        public bool TextEnabled
        {
            get
            {
                return this.Component.TextEnabled;
            }

            set
            {
                // This uses the same descriptor route as ReadOnly. The nameof lookup keeps the key
                // in step with the control's property name, so a rename there cannot leave a name
                // that matches no descriptor.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DecimalTextBox.TextEnabled)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion de l'alignement du texte
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get
            {
                return this.Component.TextAlign;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DecimalTextBox.TextAlign)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion de la valeur du nombre sasis
        /// </summary>
        public decimal Value
        {
            get
            {
                return this.Component.Value;
            }

            set
            {
                // The decimal reaches the control's descriptor exactly as entered in the panel;
                // this list does no range check of its own against MinimumValue or MaximumValue.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DecimalTextBox.Value)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Plage de valeurs - valeur minimum
        /// </summary>
        public decimal MinimumValue
        {
            get
            {
                return this.Component.MinimumValue;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DecimalTextBox.MinimumValue)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Plage de valeurs - valeur maximum
        /// </summary>
        public decimal MaximumValue
        {
            get
            {
                return this.Component.MaximumValue;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DecimalTextBox.MaximumValue)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion du nombre de chiffres après la virgule
        /// </summary>
        public int MaximumDecimales
        {
            get
            {
                return this.Component.MaximumDecimales;
            }

            set
            {
                // No check is made here either, so any integer the panel accepts is handed to the
                // control's property unchanged.
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DecimalTextBox.MaximumDecimales)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Gestion de l'affichage de la valeur 0 (zéro)
        /// </summary>
        public bool ShowZero
        {
            get
            {
                return this.Component.ShowZero;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DecimalTextBox.ShowZero)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Nombre maximum de caractères pour former le nombre
        /// </summary>
        public int MaxLength
        {
            get
            {
                return this.Component.MaxLength;
            }

            set
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component) [nameof(DecimalTextBox.MaxLength)];
                property.SetValue(this.Component, value);
            }
        }

        /// <summary>
        /// Définition de la méthode Designeur pour le contrôle
        /// </summary>
        /// <returns>Structure Designeur pour la partie Action List du contrôle</returns>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // Entries are added in display order. Each header comes first, and every property
            // entry carrying the same category string ("Apparence" or "Nombre") is grouped under
            // it.
            var items = new DesignerActionItemCollection();

            items.Add(new DesignerActionHeaderItem("Apparence", "Apparence"));
            // The first argument is the member name the panel binds to on this list, so it must
            // match one of the public properties above, and nameof keeps the two in step. The
            // second argument is the label shown, here the same name.
            items.Add(new DesignerActionPropertyItem(nameof(this.ReadOnly), nameof(this.ReadOnly), "Apparence", "Définissez si le contrôle est en lecture seule"));
            items.Add(new DesignerActionPropertyItem(nameof(this.TextEnabled), nameof(this.TextEnabled), "Apparence", "Définissez si le contrôle est activé"));
            items.Add(new DesignerActionPropertyItem(nameof(this.ShowZero), nameof(this.ShowZero), "Apparence", "Définissez si le contrôle affiche '0' lorque la valeur est nulle"));
            items.Add(new DesignerActionPropertyItem(nameof(this.TextAlign), nameof(this.TextAlign), "Apparence", "Définissez l'alignement du texte"));

            items.Add(new DesignerActionHeaderItem("Gestion du nombre décimal", "Nombre"));
            items.Add(new DesignerActionPropertyItem(nameof(this.Value), nameof(this.Value), "Nombre", "Définissez la valeur du nombre décimal"));
            items.Add(new DesignerActionPropertyItem(nameof(this.MinimumValue), nameof(this.MinimumValue), "Nombre", "Définissez la valeur minimum autorisée"));
            items.Add(new DesignerActionPropertyItem(nameof(this.MaximumValue), nameof(this.MaximumValue), "Nombre", "Définissez la valeur maximum autorisée"));
            items.Add(new DesignerActionPropertyItem(nameof(this.MaximumDecimales), nameof(this.MaximumDecimales), "Nombre", "Définissez le nombre maximum de decimales autorisées (-1 : pas de limite)"));
            items.Add(new DesignerActionPropertyItem(nameof(this.MaxLength), nameof(this.MaxLength), "Nombre", "Nombre maximum de caractères pour former le nombre (-1 : pas de limite)"));
            return items;
        }
    }

    /// <summary>
    /// Structure de design pour le contrôle DecimalTextBox
    /// </summary>
    internal sealed class DecimalTextBoxDesigner : GenericControlDesigner<DecimalTextBox>
    {
        /// <summary>
        /// Inclure le composant dans le designer
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                var list = new DesignerActionListCollection();
                // A new action list is built on every read, wrapping this.Control, the typed
                // DecimalTextBox from the generic base. Since the list reads all values from the
                // control, nothing is lost by rebuilding it.
                var controlActions = new DecimalTextBoxActionList(this.Control);
                list.Add(controlActions);
                return list;
            }
        }
    }
}
