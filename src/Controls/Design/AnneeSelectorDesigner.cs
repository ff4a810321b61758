/*
 * Gives AnneeSelector a designer whose smart-tag panel is built by a fresh AnneeSelectorActionList
 * bound to the designed control.
 */
using System.ComponentModel.Design;

using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design;

internal sealed class AnneeSelectorDesigner : GenericControlDesigner<AnneeSelector> {
    public override DesignerActionListCollection ActionLists {
        get {
            var actions = new DesignerActionListCollection();
            // A new list is built on each read, so its getters always show the control's current
            // values.
            var list = new AnneeSelectorActionList(Control);

            actions.Add(list);
            return actions;
        }
    }
}
