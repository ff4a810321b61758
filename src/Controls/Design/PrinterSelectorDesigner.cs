/*
 * Designer for PrinterSelector whose ActionLists getter returns a fresh collection containing one
 * PrinterSelectorActionList wrapping the designed control, for the smart-tag panel to display.
 */
using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls.Design;
#nullable disable
internal sealed class PrinterSelectorDesigner : GenericControlDesigner<PrinterSelector>
{
    public override DesignerActionListCollection ActionLists
    {
        get
        {
            DesignerActionListCollection designerActionListCollection = [];
            PrinterSelectorActionList actionList = new(Control);
            designerActionListCollection.Add(actionList);
            return designerActionListCollection;
        }
    }
}
