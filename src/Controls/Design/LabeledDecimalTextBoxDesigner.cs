/*
 * Supplies the Windows Forms designer smart-tag panel for LabeledDecimalTextBox. Each time the
 * panel asks LabeledDecimalTextBoxDesigner for its ActionLists, the designer builds one
 * LabeledDecimalTextBoxActionList around its Control. The panel then calls GetSortedActionItems to
 * learn which properties to show and under which heading. It binds each item by name to the
 * property of the same name on the action list. Every such property reads the control's value
 * directly but writes through TypeDescriptor, so an edit made in the panel follows the same
 * property path as one made in the Properties window.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design
{
    /// <summary>
    /// Mirrors part of the control's properties so the smart-tag panel can show and edit them. Each
    /// public property name here must equal a memberName passed in GetSortedActionItems, because
    /// the panel finds the property by reflection on this class.
    /// </summary>
    internal sealed class LabeledDecimalTextBoxActionList : GenericDesignerActionList<LabeledDecimalTextBox>
    {
        public LabeledDecimalTextBoxActionList(LabeledDecimalTextBox component) : base(component)
        {
        }

        /// <summary>
        /// Reads straight from the control but writes through the property descriptor instead of
        /// assigning Component.BackStyleType. That way the designer raises its component-changing
        /// and component-changed notifications, which let the edit be undone and written into the
        /// form's designer code. The name string must match the control's property exactly; with an
        /// unknown name the indexer returns null and SetValue throws.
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

        /// <summary>
        /// Every property below uses the same pattern: read from the control, write through the
        /// control's PropertyDescriptor looked up by the literal name.
        /// </summary>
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
        /// Value, MinimumValue and MaximumValue are each written on their own. Nothing here checks
        /// that Value lies between the bounds or that the minimum is below the maximum; the panel's
        /// value is passed on as entered.
        /// </summary>
        public decimal Value
        {
            get { return Component.Value; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["Value"];
                descriptor.SetValue(Component, value);
            }
        }

        public decimal MinimumValue
        {
            get { return Component.MinimumValue; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["MinimumValue"];
                descriptor.SetValue(Component, value);
            }
        }

        public decimal MaximumValue
        {
            get { return Component.MaximumValue; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["MaximumValue"];
                descriptor.SetValue(Component, value);
            }
        }

        /// <summary>
        /// The panel's description for this item presents -1 as "no limit", as it does for
        /// MaxLength; here the number is forwarded to the control unchanged.
        /// </summary>
        public int MaximumDecimales
        {
            get { return Component.MaximumDecimales; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["MaximumDecimales"];
                descriptor.SetValue(Component, value);
            }
        }

        public bool ShowZero
        {
            get { return Component.ShowZero; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["ShowZero"];
                descriptor.SetValue(Component, value);
            }
        }

        public int MaxLength
        {
            get { return Component.MaxLength; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["MaxLength"];
                descriptor.SetValue(Component, value);
            }
        }

        public HorizontalAlignment TextAlign
        {
            get { return Component.TextAlign; }
            set
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["TextAlign"];
                descriptor.SetValue(Component, value);
            }
        }

        /// <summary>
        /// Returns the items in the order the panel lists them, with each header followed by its
        /// properties. The first argument of a DesignerActionPropertyItem names the property of
        /// this class to bind, and the third is its category. The header built with that same
        /// category, "Apparence" or "Nombre", is the one it appears under. The last argument is the
        /// description text shown for the item.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items = new()
            {
                // Add an entry for the Apparence section
                // It will show a label bolded, tells this is a new section
                new DesignerActionHeaderItem("Apparence", "Apparence"),
                new DesignerActionPropertyItem("BackStyleType", "BackStyleType", "Apparence", "Définissez le style fond du contrôle"),
                new DesignerActionPropertyItem("ShowLabel", "ShowLabel", "Apparence", "Définissez si le titre affiché"),
                new DesignerActionPropertyItem("LabelText", "LabelText", "Apparence", "Titre affiché"),
                new DesignerActionPropertyItem("ReadOnly", "ReadOnly", "Apparence", "Définissez si le contrôle est en lecture seule"),
                new DesignerActionPropertyItem("TextEnabled", "TextEnabled", "Apparence", "Définissez si le contrôle est activé"),
                new DesignerActionPropertyItem("ShowZero", "ShowZero", "Apparence", "Définissez si le contrôle affiche '0' lorque la valeur est nulle"),
                new DesignerActionPropertyItem("TextAlign", "TextAlign", "Apparence", "Définissez l'alignement du texte"),

                // Then for a Décimal gestion section
                new DesignerActionHeaderItem("Gestion du nombre décimal", "Nombre"),
                new DesignerActionPropertyItem("Value", "Value", "Nombre", "Définissez la valeur du nombre décimal"),
                new DesignerActionPropertyItem("MinimumValue", "MinimumValue", "Nombre", "Définissez la valeur minimum autorisée"),
                new DesignerActionPropertyItem("MaximumValue", "MaximumValue", "Nombre", "Définissez la valeur maximum autorisée"),
                new DesignerActionPropertyItem("MaximumDecimales", "MaximumDecimales", "Nombre", "Définissez le nombre maximum de decimales autorisées (-1 : pas de limite)"),
                new DesignerActionPropertyItem("MaxLength", "MaxLength", "Nombre", "Nombre maximum de caractères pour former le nombre (-1 : pas de limite)"),
            };

            return items;
        }
    }
    /// <summary>
    /// Designer attached to LabeledDecimalTextBox; the only member it adds to the generic base is
    /// the smart-tag action list.
    /// </summary>
    internal sealed class LabeledDecimalTextBoxDesigner : GenericControlDesigner<LabeledDecimalTextBox>
    {
        /// <summary>
        /// Builds a new collection and action list on every access, wrapping the Control supplied
        /// by the generic base. The action list keeps no values of its own and reads through to the
        /// control, so a fresh instance still shows the current settings.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                DesignerActionListCollection actionLists = new();
                LabeledDecimalTextBoxActionList actionList = new(Control);

                actionLists.Add(actionList);

                return actionLists;
            }
        }
    }
}
