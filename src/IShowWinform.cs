/*
 * Contract for showing a form either modelessly (Show) or modally (ShowDialog, which returns the
 * DialogResult), each optionally with an initial position and an owner window.
 */
using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit;

public interface IShowWinform
{
    void Show();

    void Show(IWin32Window owner);

    void Show(InitialFormPosition eInitPos);

    void Show(InitialFormPosition eInitPos, IWin32Window owner);

    DialogResult ShowDialog();

    DialogResult ShowDialog(IWin32Window owner);

    DialogResult ShowDialog(InitialFormPosition eInitPos);

    DialogResult ShowDialog(InitialFormPosition eInitPos, IWin32Window owner);
}
