/*
 * Lists the machine's installed printers in an inner LabeledComboBox and reports which printer the
 * user picks. ReloadPrinters fills the list and selects the system default printer, and it runs
 * when initialization ends. Display settings are kept in fields, and MajControl pushes all of them
 * to the inner combo box after each change. OnPrinterChanged stores the selected printer name and
 * raises PrinterChanged only when the name really changes. The _resizing flag stops OnResize from
 * running again while it is setting Width itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GallaTor.Winforms.KryptonToolkit.Controls.Design;
using GallaTor.UI.Core;
using GallaTor.UI.Specialized;
using System.Drawing.Printing;

namespace GallaTor.Winforms.KryptonToolkit.Controls;

[DefaultEvent(nameof(PrinterChanged))]
[Designer(typeof(PrinterSelectorDesigner))]
public sealed partial class PrinterSelector : KryptonUserControl {
    private bool _listeEnabled = true;
    /// <summary>
    /// True only while OnResize assigns Width. It stops the Resize raised by that assignment, and
    /// any paint it causes, from running the sizing logic again.
    /// </summary>
    private bool _resizing;
    private bool _showLabel = true;
    private string _titre = "Imprimante";

    public PrinterSelector() {
        InitializeComponent();

        // Calls the obsolete Enabled wrapper, which only passes the value to the base control.
        Enabled = true;
        Height = cmbGeneric.Height;

        MajControl();
    }

    /// <summary>
    /// Indique que l'imprimante a été modifié
    /// </summary>
    [Browsable(true)]
    [Category("Données")]
    [Description("Evènement associé au changement d'imprimante")]
    public event EventHandler? PrinterChanged;

    /// <summary>
    /// Indique que l'ensemble des imprimantes a été initialisé
    /// </summary>
    [Browsable(true)]
    [Category("Données")]
    [Description("Evènement associé à la fin de l'initialisation de la liste des imprimantes")]
    public event EventHandler? PrintersListInitialized;

    /// <summary>
    /// The base control's style is also copied to the inner combo box through MajControl.
    /// </summary>
    [Bindable(true)]
    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue(BackStyleType.Form)]
    public new BackStyleType BackStyleType {
        get => base.BackStyleType;
        set {
            base.BackStyleType = value;
            MajControl();
        }
    }

    /// <summary>
    /// Number of printers currently loaded in the inner combo box.
    /// </summary>
    [Bindable(false)]
    [Browsable(false)]
    [Category("Données")]
    public int Count => cmbGeneric.Count;

    [Obsolete("Utiliser ListeEnabled à la place de Enabled.")]
    public new bool Enabled {
        get => base.Enabled;
        set => base.Enabled = value;
    }

    [Bindable(true)]
    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue("Imprimante")]
    public string LabelText {
        // Stored in _titre and shown as the combo box's Titre, which starts as "Imprimante".
        get => _titre;
        set {
            _titre = value;
            MajControl();
        }
    }

    [Bindable(true)]
    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue(true)]
    public bool ListeEnabled {
        get => _listeEnabled;
        set {
            _listeEnabled = value;
            MajControl();
        }
    }

    /// <summary>
    /// Nom de l'imprimante sélectionnée
    /// </summary>
    [Bindable(false)]
    [Browsable(false)]
    [Category("Données")]
    public string? SelectedPrinterName {
        get;
        private set;
    }

    [Bindable(true)]
    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue(true)]
    public bool ShowLabel {
        get => _showLabel;
        set {
            _showLabel = value;
            MajControl();
        }
    }

    public new void Focus() {
        cmbGeneric.Focus();
    }

    public void ReloadPrinters() {
        // In the designer no printers are listed, and only the display settings are reapplied.
        if (!IsDesignerHosted) {
            var stringCollection = new StringComboItemCollection();
            // The list is cleared before the empty check, so a machine with no printers ends with
            // an empty list. The early return also skips SelectDefautPrinter and MajControl.
            cmbGeneric.Clear();

            if (PrinterSettings.InstalledPrinters.Count == 0)
                return;

            for (var i = 0; i <= PrinterSettings.InstalledPrinters.Count - 1; i++) {
                var name = PrinterSettings.InstalledPrinters[i];

                // Each printer name is added as both arguments of the item.
                stringCollection.Add(name, name);
            }

            // The list is filled before the default printer is chosen, because SelectDefautPrinter
            // does nothing while Count is 0.
            cmbGeneric.Initialize(stringCollection);

            SelectDefautPrinter();
        }

        MajControl();
    }

    public void SelectDefautPrinter() {
        if (cmbGeneric.Count > 0) {
            // A new PrinterSettings carries the system default printer's name. Assigning it as
            // SelectedValue selects the matching entry.
            var printer = new PrinterSettings();
            cmbGeneric.SelectedValue = printer.PrinterName;
        }
    }

    /// <summary>
    /// Fills the list after designer initialization, so it runs once the properties set in
    /// InitializeComponent are in place.
    /// </summary>
    protected override void OnEndInit() {
        base.OnEndInit();

        ReloadPrinters();
    }

    /// <summary>
    /// Every paint reapplies the size rules, except a paint that happens during OnResize's own
    /// width change.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e) {
        base.OnPaint(e);

        if (_resizing)
            return;

        OnResize(EventArgs.Empty);
    }

    protected override void OnResize(EventArgs e) {
        // Returning here also skips base.OnResize, so Resize handlers are not called for the width
        // change made below.
        if (_resizing)
            return;

        if (Height != cmbGeneric.Height) {
            Height = cmbGeneric.Height;
        }

        // If the combo box needs 180 px and the control is 150 px wide, Width becomes 180. The >=
        // test also reassigns Width when the two values are already equal.
        if (cmbGeneric.MinimumWidth >= Width) {
            _resizing = true;
            Width = cmbGeneric.MinimumWidth;
            _resizing = false;
        }

        base.OnResize(e);
    }

    /// <summary>
    /// Passes on the end of list loading, which also raises PrinterChanged through
    /// OnPrintersListInitialized.
    /// </summary>
    private void CmbGeneric_ItemsListInitialized(object? sender, EventArgs e) {
        OnPrintersListInitialized(e);
    }

    private void CmbGeneric_ValueChanged(object? sender, EventArgs e) {
        OnPrinterChanged(e);
    }

    /// <summary>
    /// The wrapper's fields are the source of truth. Every setter calls this method to copy all
    /// four values, not only the one that changed.
    /// </summary>
    private void MajControl() {
        cmbGeneric.Titre = _titre;
        cmbGeneric.BackStyleType = BackStyleType;
        cmbGeneric.ShowLabel = _showLabel;
        cmbGeneric.ListeEnabled = _listeEnabled;
    }

    /// <summary>
    /// Indiquer le déclenchement de l'événement <see cref="PrinterSelector.PrinterChanged">PrinterChanged</see>.
    /// </summary>
    /// <param name="e">données de l'événement</param>
    private void OnPrinterChanged(EventArgs e) {
        // Sauvegarde du nom de l'imprimante
        var previousPrinterName = SelectedPrinterName;
        // If nothing is selected, or the item is not a StringComboItem, the stored name becomes
        // null.
        var item = cmbGeneric.SelectedItem as StringComboItem;
        SelectedPrinterName = item?.Id;

        // Système pour éviter un doublon lorsque l'imprimante sélectionnée n'a pas changé
        if ((previousPrinterName ?? string.Empty) != (SelectedPrinterName ?? string.Empty))
            PrinterChanged?.Invoke(this, e);
    }

    /// <summary>
    /// Indiquer le déclenchement de l'événement <see cref="PrinterSelector.PrintersListInitialized">PrintersListInitialized</see>.
    /// </summary>
    /// <param name="e">données de l'événement</param>
    private void OnPrintersListInitialized(EventArgs e) {
        PrintersListInitialized?.Invoke(this, e);

        // PrinterChanged is raised here directly, even if the selection did not change, and
        // SelectedPrinterName is not updated first.
        PrinterChanged?.Invoke(this, e);
    }
}
