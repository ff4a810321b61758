/*
 * Base print dialog that subclasses configure through InnerInit and complete by supplying a report
 * from InitializeEtat. Form_Load fills the printer list from the installed printers, or shows a
 * critical message and closes when there are none. Each action button asks the subclass for a
 * report, connects the form's events to it, runs preview, print or print-all, then disconnects and
 * disposes it. MajAffiche re-applies button visibility, the title label and the copies spinner
 * state from the fields and spinner bounds, and runs on load and after each copies or label
 * setter.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using GallaTor.Objets.Editions;
using GallaTor.UI.Core;
using GallaTor.UI.Specialized;
using GallaTor.Winforms.KryptonToolkit.Controls;
using Krypton.Toolkit;
using IServiceProvider = System.IServiceProvider;

namespace GallaTor.Winforms.KryptonToolkit.Forms;


public abstract partial class BasePrintEtat : BaseForm {
   #region Fields

   /// <summary>
   /// Text shown in the title label; it is only copied there when MajAffiche runs.
   /// </summary>
   private string _libelleEdition;
   /// <summary>
   /// Set by InnerInit, but the buttons only reflect it once MajAffiche runs, on load or after one
   /// of the setters below.
   /// </summary>
   private ModeTraitementEtat _printMode;

   #endregion

   #region Constructors

   protected BasePrintEtat() {
      InitializeComponent();
      InitializeClass();
   }

   protected BasePrintEtat(IServiceProvider provider) : base(provider) {
      InitializeComponent();
      InitializeClass();
   }

   #endregion

   #region Events

   public event EventHandler DateValidated;

   #endregion

   #region Properties

   /// <summary>
   /// These banner and status properties are hidden from the designer, and their setters are
   /// private so only InitializeClass changes them.
   /// </summary>
   [Browsable(false)]
   public new Image BanniereImage {
      get => base.BanniereImage;
      private set => base.BanniereImage = value;
   }

   [Browsable(false)]
   public new string BanniereTexte {
      get => base.BanniereTexte;
      private set => base.BanniereTexte = value;
   }

   [Browsable(false)]
   public new string BanniereTitre {
      get => base.BanniereTitre;
      private set => base.BanniereTitre = value;
   }
   [Browsable(false)]
   [DefaultValue(false)]
   public new bool ShowBanniere {
      get => base.ShowBanniere;
      private set => base.ShowBanniere = value;
   }

   [Browsable(false)]
   public new bool ShowSizeGrip {
      get => base.ShowSizeGrip;
      private set => base.ShowSizeGrip = value;
   }

   [Browsable(false)]
   [DefaultValue(true)]
   public new bool ShowStatusStrip {
      get => base.ShowStatusStrip;
      private set => base.ShowStatusStrip = value;
   }

   /// <summary>
   /// Null when nothing is selected; the cast throws if the selected item is not a StringComboItem.
   /// </summary>
   protected StringComboItem ComboCurrentItem => (StringComboItem)cmbChoix.SelectedItem;

   protected DateTime DateTarifs {
      get => txtDtTarifs.Value;
      set => txtDtTarifs.Value = value;
   }

   protected string Imprimante => cmbPrinter.Text;

   protected string LibelleEdition {
      get => _libelleEdition;
      set {
         _libelleEdition = value;
         MajAffiche();
      }
   }

   /// <summary>
   /// The spinner is editable only when the bounds differ; for example, Minimum = Maximum = 1 locks
   /// the count at one copy.
   /// </summary>
   protected bool MultipleCopieEnabled => nudNbCopies.Minimum != nudNbCopies.Maximum;

   protected int NombreCopies {
      get => (int)nudNbCopies.Value;
      set {
         nudNbCopies.Value = value;
         MajAffiche();
      }
   }

   protected int NombreCopiesMaximum {
      get => (int)nudNbCopies.Maximum;
      set {
         nudNbCopies.Maximum = value;
         MajAffiche();
      }
   }

   protected int NombreCopiesMinimum {
      get => (int)nudNbCopies.Minimum;
      set {
         nudNbCopies.Minimum = value;
         MajAffiche();
      }
   }

   protected bool UniquementPageGarde {
      get => ckUniquementPageGarde.Checked;
      set => ckUniquementPageGarde.Checked = value;
   }

   #endregion

   #region Methods

   /// <summary>
   /// Returns default(T) when nothing is selected; the cast throws if the item's Model is not a T.
   /// </summary>
   protected T GiveComboCurrentModel<T>() =>
      ComboCurrentItem != null ? (T)ComboCurrentItem.Model : default;

   /// <summary>
   /// Without a list or title the choice combo is hidden and its label turned off.
   /// </summary>
   protected void InnerInit(string titreFenetre, bool showDateTarif, bool showUniquementPageGarde,
      ModeTraitementEtat printMode) => InnerInit(titreFenetre, showDateTarif, showUniquementPageGarde, printMode, null,
      string.Empty);

   protected void InnerInit(string titreFenetre, bool showDateTarif, bool showUniquementPageGarde,
      ModeTraitementEtat printMode, StringComboItemCollection comboElements,
      string comboTitre) {
      Text = titreFenetre;
      _printMode = printMode;

      // The date is reset to the current date on every call, which also raises DateValidated
      // through the ValueChanged handler.
      txtDtTarifs.Value = DateTime.Now;
      txtDtTarifs.ClearOnDeletePressed = false;
      txtDtTarifs.Visible = showDateTarif;

      ckUniquementPageGarde.Checked = false;
      ckUniquementPageGarde.Visible = showUniquementPageGarde;

      // The label and the combo's visibility are set independently: a list with an empty title
      // shows the combo without a label.
      if (string.IsNullOrEmpty(comboTitre)) {
         cmbChoix.ShowLabel = false;
      }
      else {
         cmbChoix.ShowLabel = true;
         cmbChoix.Titre = comboTitre;
      }

      if (comboElements == null) {
         cmbChoix.Visible = false;
      }
      else {
         cmbChoix.Initialize(comboElements);
         cmbChoix.Visible = true;
      }
   }

   /// <summary>
   /// May return null, in which case preview and print do nothing; the caller owns and disposes the
   /// returned report.
   /// </summary>
   protected abstract BaseEtat InitializeEtat();

   protected virtual void OnDateValidated(EventArgs e) => DateValidated?.Invoke(this, e);

   #endregion

   #region Private Methods

   private void Btn_Apercu_Click(object sender, EventArgs e) {
      // Events are connected only for the duration of the call, so the report's notifications
      // reach this form only while it previews.
      using (BaseEtat etat = InitializeEtat()) {
         if (etat != null) {
            ConnectBaseFormEvents(etat);
            etat.Apercu();
            DisconnectBaseFormEvents(etat);
         }
      }
   }

   private void Btn_Fermer_Click(object sender, EventArgs e) => Close();

   private void Btn_Print_Click(object sender, EventArgs e) {
      using (BaseEtat etat = InitializeEtat()) {
         if (etat != null) {
            ConnectBaseFormEvents(etat);
            etat.Imprimer();
            DisconnectBaseFormEvents(etat);
         }
      }
   }

   /// <summary>
   /// Only a report that is a BaseEtatMulti can print all parts; any other result, including null,
   /// does nothing. The report is disposed in either case.
   /// </summary>
   private void Btn_PrintAll_Click(object sender, EventArgs e) {
      using (BaseEtat etat = InitializeEtat()) {
         if (etat is BaseEtatMulti etatMulti) {
            ConnectBaseFormEvents(etatMulti);
            etatMulti.ImprimerMultiples();
            DisconnectBaseFormEvents(etatMulti);
         }
      }
   }

   /// <summary>
   /// A new PrinterSettings is used only to read the system default printer name.
   /// </summary>
   private void Form_Load(object sender, EventArgs e) {
      var printerSettings = new PrinterSettings();
      if (PrinterSettings.InstalledPrinters.Count == 0) {
         UserMessage.MessageCritical(CB_Winforms_Krypton_Forms.BasePrintEtat_Form_Load_NoPrinter_Title,
            CB_Winforms_Krypton_Forms.BasePrintEtat_Form_Load_NoPrinter_Message);
         Close();
         return;
      }

      // Adds each installed printer name in the order the system reports them.
      for (int ii = 0, loopTo = PrinterSettings.InstalledPrinters.Count - 1; ii <= loopTo; ii++) {
         cmbPrinter.Items.Add(PrinterSettings.InstalledPrinters[ii]);
      }

      // Preselects the default printer; Imprimante then returns this name unless the user picks
      // another.
      cmbPrinter.Text = printerSettings.PrinterName;
      MajAffiche();
   }

   private void InitializeClass() {
      ShowBanniere = false;
      ShowStatusStrip = true;
   }

   /// <summary>
   /// Multiple mode shows only "Imprimer tout"; every other mode shows print and preview instead.
   /// </summary>
   private void MajAffiche() {
      btnPrint.Visible = _printMode != ModeTraitementEtat.Multiple;
      btnPrintAll.Visible = _printMode == ModeTraitementEtat.Multiple;
      btnApercu.Visible = _printMode != ModeTraitementEtat.Multiple;
      lblTypeImpression.Text = _libelleEdition;
      btnPrint.Enabled = true;
      btnPrintAll.Enabled = true;
      btnApercu.Enabled = true;
      cmbPrinter.Enabled = true;
      nudNbCopies.Enabled = MultipleCopieEnabled;
   }

   /// <summary>
   /// Fires on every change, including programmatic ones, not only on user confirmation.
   /// </summary>
   private void TxtDtTarifs_ValueChanged(object sender, EventArgs e) => OnDateValidated(EventArgs.Empty);

   #endregion
}
