using GallaTor.Winforms.Core;
using GallaTor.Winforms.KryptonToolkit.Forms;

namespace CB.Winforms.Krypton.Tests;

public class SimpleBaseFormTests
{
    [Fact]
    public void ShowCenterScreenPlacesTheFormInTheWorkingArea()
    {
        using SimpleBaseForm form = new() { Size = new Size(300, 200) };
        form.Show(InitialFormPosition.CenterScreen);
        Rectangle area = SystemInformation.WorkingArea;
        Assert.Equal(new Point((area.Width - 300) / 2, (area.Height - 200) / 2), form.DesktopLocation);
    }
}
