using System.Windows.Forms.Design;

namespace GallaTor.Winforms.Core;

/// <summary>
/// Concepteur d'un contrôle dont le contrôle conçu est typé.
/// </summary>
/// <typeparam name="T">Type du contrôle conçu.</typeparam>
public class GenericControlDesigner<T> : ControlDesigner
    where T : Control
{
    /// <summary>
    /// Contrôle conçu.
    /// </summary>
    public new T Control => (T)base.Control;
}
