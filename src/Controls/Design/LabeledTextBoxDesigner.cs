/*
 * Designer for LabeledTextBox whose ActionLists getter builds a fresh collection holding one
 * LabeledTextBoxActionList bound to the designed control, which the smart-tag panel then displays.
 */
using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design;
#nullable disable
internal sealed class LabeledTextBoxDesigner : GenericControlDesigner<LabeledTextBox>
{
    public override DesignerActionListCollection ActionLists
    {
        get
        {
            DesignerActionListCollection designerActionListCollection = [];
            LabeledTextBoxActionList actionList = new(Control);
            designerActionListCollection.Add(actionList);
            return designerActionListCollection;
        }
    }
}
