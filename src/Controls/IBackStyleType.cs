namespace GallaTor.Winforms.KryptonToolkit.Controls;

/// <summary>
///   Interface pour utiliser les contrôles <see cref="LabeledDateSelector">LabeledDateSelector</see>,
///   <see cref="LabeledTextBox">LabeledTextBox</see>,
///   <see cref="PrinterSelector">PrinterSelector</see>.
/// </summary>
public interface IBackStyleType
{
    /// <summary>
    /// Implementers raise this when BackStyleType changes so that dependent visuals can refresh.
    /// </summary>
    event EventHandler BackStyleTypeChanged;

    BackStyleType BackStyleType { get; set; }
}
