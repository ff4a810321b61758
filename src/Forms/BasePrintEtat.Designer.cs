using System.ComponentModel;
using GallaTor.UI.Core;
using GallaTor.Winforms.KryptonToolkit;
using GallaTor.Winforms.KryptonToolkit.Controls;
using Krypton.Toolkit;

namespace GallaTor.Winforms.KryptonToolkit.Forms;


partial class BasePrintEtat {
   #region Private/Protected Fields

   private KryptonLabel lblNbCopies;
   private KryptonLabel lblImprimante;
   private KryptonComboBox cmbPrinter;
   private KryptonLabel lblTypeImpression;
   private KryptonButton btnFermer;
   private KryptonButton btnApercu;
   private KryptonButton btnPrint;
   private KryptonGroup kryptonGroup1;
   private KryptonPanel panTitre;
   private KryptonBorderEdge kryptonBorderEdge1;
   private KryptonBorderEdge kryptonBorderEdge4;
   private KryptonBorderEdge kryptonBorderEdge3;
   private KryptonBorderEdge kryptonBorderEdge2;
   private KryptonNumericUpDown nudNbCopies;
   private KryptonButton btnPrintAll;

   private LabeledDateSelector txtDtTarifs;
   private KryptonCheckBox ckUniquementPageGarde;
   private LabeledComboBox cmbChoix;

   #endregion

   #region Private/Protected Methods

   // NOTE: The following procedure is required by the Windows Form Designer
   // It can be modified using the Windows Form Designer.  
   // Do not modify it using the code editor.
   [System.Diagnostics.DebuggerStepThrough]
   private void InitializeComponent() {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(BasePrintEtat));
      lblNbCopies = new KryptonLabel();
      lblImprimante = new KryptonLabel();
      cmbPrinter = new KryptonComboBox();
      lblTypeImpression = new KryptonLabel();
      btnPrint = new KryptonButton();
      btnApercu = new KryptonButton();
      btnFermer = new KryptonButton();
      kryptonGroup1 = new KryptonGroup();
      ckUniquementPageGarde = new KryptonCheckBox();
      txtDtTarifs = new LabeledDateSelector();
      nudNbCopies = new KryptonNumericUpDown();
      cmbChoix = new LabeledComboBox();
      panTitre = new KryptonPanel();
      kryptonBorderEdge4 = new KryptonBorderEdge();
      kryptonBorderEdge3 = new KryptonBorderEdge();
      kryptonBorderEdge2 = new KryptonBorderEdge();
      kryptonBorderEdge1 = new KryptonBorderEdge();
      btnPrintAll = new KryptonButton();
      ((ISupportInitialize)cmbPrinter).BeginInit();
      ((ISupportInitialize)kryptonGroup1).BeginInit();
      ((ISupportInitialize)kryptonGroup1.Panel).BeginInit();
      kryptonGroup1.Panel.SuspendLayout();
      kryptonGroup1.SuspendLayout();
      ((ISupportInitialize)txtDtTarifs).BeginInit();
      ((ISupportInitialize)cmbChoix).BeginInit();
      ((ISupportInitialize)panTitre).BeginInit();
      panTitre.SuspendLayout();
      SuspendLayout();
      // 
      // lblNbCopies
      // 
      lblNbCopies.Location = new Point(4, 61);
      lblNbCopies.Name = "lblNbCopies";
      lblNbCopies.Size = new Size(116, 20);
      lblNbCopies.TabIndex = 2;
      lblNbCopies.Values.Text = "Nombres de copies";
      // 
      // lblImprimante
      // 
      lblImprimante.Location = new Point(3, 12);
      lblImprimante.Name = "lblImprimante";
      lblImprimante.Size = new Size(74, 20);
      lblImprimante.TabIndex = 0;
      lblImprimante.Values.Text = "Imprimante";
      // 
      // cmbPrinter
      // 
      cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbPrinter.DropDownWidth = 321;
      cmbPrinter.Location = new Point(72, 10);
      cmbPrinter.Name = "cmbPrinter";
      cmbPrinter.Size = new Size(321, 21);
      cmbPrinter.TabIndex = 1;
      // 
      // lblTypeImpression
      // 
      lblTypeImpression.BackColor = Color.SeaShell;
      lblTypeImpression.Dock = DockStyle.Fill;
      lblTypeImpression.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
      lblTypeImpression.LabelStyle = LabelStyle.BoldControl;
      lblTypeImpression.Location = new Point(0, 0);
      lblTypeImpression.Name = "lblTypeImpression";
      lblTypeImpression.Size = new Size(403, 25);
      lblTypeImpression.StateCommon.ShortText.ImageStyle = PaletteImageStyle.Inherit;
      lblTypeImpression.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
      lblTypeImpression.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
      lblTypeImpression.StateCommon.ShortText.Trim = PaletteTextTrim.Inherit;
      lblTypeImpression.TabIndex = 0;
      lblTypeImpression.Values.Text = "Type d'impression";
      // 
      // btnPrint
      // 
      btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      btnPrint.Location = new Point(5, 146);
      btnPrint.Name = "btnPrint";
      btnPrint.Size = new Size(82, 25);
      btnPrint.StateCommon.Content.Image.Effect = PaletteImageEffect.Inherit;
      btnPrint.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
      btnPrint.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
      btnPrint.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Far;
      btnPrint.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
      btnPrint.TabIndex = 1;
      btnPrint.Values.Image = (Image)resources.GetObject("btnPrint.Values.Image");
      btnPrint.Values.Text = "Imprimer";
      btnPrint.Click += new System.EventHandler(Btn_Print_Click);
      // 
      // btnApercu
      // 
      btnApercu.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      btnApercu.Location = new Point(93, 146);
      btnApercu.Name = "btnApercu";
      btnApercu.Size = new Size(157, 25);
      btnApercu.StateCommon.Content.Image.Effect = PaletteImageEffect.Inherit;
      btnApercu.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
      btnApercu.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
      btnApercu.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Far;
      btnApercu.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
      btnApercu.TabIndex = 2;
      btnApercu.Values.Image = (Image)resources.GetObject("btnApercu.Values.Image");
      btnApercu.Values.Text = "Apercu avant impression";
      btnApercu.Click += new System.EventHandler(Btn_Apercu_Click);
      // 
      // btnFermer
      // 
      btnFermer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnFermer.Location = new Point(336, 146);
      btnFermer.Name = "btnFermer";
      btnFermer.Size = new Size(71, 25);
      btnFermer.StateCommon.Content.Image.Effect = PaletteImageEffect.Inherit;
      btnFermer.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
      btnFermer.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
      btnFermer.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Far;
      btnFermer.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
      btnFermer.TabIndex = 3;
      btnFermer.Values.Image = (Image)resources.GetObject("btnFermer.Values.Image");
      btnFermer.Values.Text = "Fermer";
      btnFermer.Click += new System.EventHandler(Btn_Fermer_Click);
      // 
      // kryptonGroup1
      // 
      kryptonGroup1.Location = new Point(5, 43);
      kryptonGroup1.Name = "kryptonGroup1";
      // 
      // kryptonGroup1.Panel
      // 
      kryptonGroup1.Panel.Controls.Add(ckUniquementPageGarde);
      kryptonGroup1.Panel.Controls.Add(txtDtTarifs);
      kryptonGroup1.Panel.Controls.Add(nudNbCopies);
      kryptonGroup1.Panel.Controls.Add(lblNbCopies);
      kryptonGroup1.Panel.Controls.Add(cmbPrinter);
      kryptonGroup1.Panel.Controls.Add(lblImprimante);
      kryptonGroup1.Panel.Controls.Add(cmbChoix);
      kryptonGroup1.Size = new Size(402, 98);
      kryptonGroup1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
      kryptonGroup1.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
      kryptonGroup1.StateCommon.Border.Rounding = 7F;
      kryptonGroup1.TabIndex = 0;
      // 
      // ckUniquementPageGarde
      // 
      ckUniquementPageGarde.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      ckUniquementPageGarde.Location = new Point(166, 61);
      ckUniquementPageGarde.Name = "ckUniquementPageGarde";
      ckUniquementPageGarde.Size = new Size(186, 20);
      ckUniquementPageGarde.TabIndex = 22;
      ckUniquementPageGarde.Values.Text = "Uniquement la page de garde";
      // 
      // txtDtTarifs
      // 
      txtDtTarifs.BackStyleType = BackStyleType.Group;
      txtDtTarifs.ClearOnDeletePressed = false;
      txtDtTarifs.Font = new Font("Arial", 8.25F);
      txtDtTarifs.LabelText = "Date des tarifs";
      txtDtTarifs.Location = new Point(180, 61);
      txtDtTarifs.MaxDate = new DateTime(9998, 12, 31, 0, 0, 0, 0);
      txtDtTarifs.MinDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
      txtDtTarifs.Name = "txtDtTarifs";
      txtDtTarifs.Size = new Size(166, 18);
      txtDtTarifs.TabIndex = 4;
      txtDtTarifs.ValueChanged += new System.EventHandler(TxtDtTarifs_ValueChanged);
      // 
      // nudNbCopies
      // 
      nudNbCopies.Location = new Point(118, 61);
      nudNbCopies.Maximum = new decimal([1000, 0, 0, 0]);
      nudNbCopies.Minimum = new decimal([1, 0, 0, 0]);
      nudNbCopies.Name = "nudNbCopies";
      nudNbCopies.Size = new Size(56, 22);
      nudNbCopies.TabIndex = 3;
      nudNbCopies.Value = new decimal([1, 0, 0, 0]);
      // 
      // cmbChoix
      // 
      cmbChoix.BackStyleType = BackStyleType.Group;
      cmbChoix.Font = new Font("Arial", 8.25F);
      cmbChoix.Location = new Point(4, 34);
      cmbChoix.Name = "cmbChoix";
      cmbChoix.Size = new Size(389, 18);
      cmbChoix.TabIndex = 23;
      // 
      // PanTitre
      // 
      panTitre.Controls.Add(kryptonBorderEdge4);
      panTitre.Controls.Add(kryptonBorderEdge3);
      panTitre.Controls.Add(kryptonBorderEdge2);
      panTitre.Controls.Add(kryptonBorderEdge1);
      panTitre.Controls.Add(lblTypeImpression);
      panTitre.Location = new Point(5, 10);
      panTitre.Name = "panTitre";
      panTitre.PanelBackStyle = PaletteBackStyle.GridBackgroundLowProfile;
      panTitre.Size = new Size(403, 25);
      panTitre.TabIndex = 9;
      // 
      // kryptonBorderEdge4
      // 
      kryptonBorderEdge4.Dock = DockStyle.Bottom;
      kryptonBorderEdge4.Location = new Point(1, 24);
      kryptonBorderEdge4.Name = "kryptonBorderEdge4";
      kryptonBorderEdge4.Size = new Size(401, 1);
      kryptonBorderEdge4.Text = "KryptonBorderEdge4";
      // 
      // kryptonBorderEdge3
      // 
      kryptonBorderEdge3.Dock = DockStyle.Right;
      kryptonBorderEdge3.Location = new Point(402, 1);
      kryptonBorderEdge3.Name = "kryptonBorderEdge3";
      kryptonBorderEdge3.Orientation = Orientation.Vertical;
      kryptonBorderEdge3.Size = new Size(1, 24);
      kryptonBorderEdge3.Text = "KryptonBorderEdge3";
      // 
      // kryptonBorderEdge2
      // 
      kryptonBorderEdge2.Dock = DockStyle.Left;
      kryptonBorderEdge2.Location = new Point(0, 1);
      kryptonBorderEdge2.Name = "kryptonBorderEdge2";
      kryptonBorderEdge2.Orientation = Orientation.Vertical;
      kryptonBorderEdge2.Size = new Size(1, 24);
      kryptonBorderEdge2.Text = "KryptonBorderEdge2";
      // 
      // kryptonBorderEdge1
      // 
      kryptonBorderEdge1.Dock = DockStyle.Top;
      kryptonBorderEdge1.Location = new Point(0, 0);
      kryptonBorderEdge1.Name = "kryptonBorderEdge1";
      kryptonBorderEdge1.Size = new Size(403, 1);
      kryptonBorderEdge1.Text = "KryptonBorderEdge1";
      // 
      // btnPrintAll
      // 
      btnPrintAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      btnPrintAll.Location = new Point(6, 147);
      btnPrintAll.Name = "btnPrintAll";
      btnPrintAll.Size = new Size(101, 25);
      btnPrintAll.StateCommon.Content.Image.Effect = PaletteImageEffect.Inherit;
      btnPrintAll.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
      btnPrintAll.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
      btnPrintAll.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Far;
      btnPrintAll.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
      btnPrintAll.TabIndex = 10;
      btnPrintAll.Values.Image = (Image)resources.GetObject("btnPrintAll.Values.Image");
      btnPrintAll.Values.Text = "Imprimer tout";
      btnPrintAll.Click += new System.EventHandler(Btn_PrintAll_Click);
      // 
      // BasePrintEtat
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      ClientSize = new Size(415, 197);
      ControlBox = false;
      Controls.Add(panTitre);
      Controls.Add(kryptonGroup1);
      Controls.Add(btnApercu);
      Controls.Add(btnPrint);
      Controls.Add(btnFermer);
      Controls.Add(btnPrintAll);
      Cursor = Cursors.Default;
      FormBorderStyle = FormBorderStyle.FixedSingle;
      Icon = (Icon)resources.GetObject("$this.Icon");
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "BasePrintEtat";
      ShowStatusStrip = true;
      SizeGripStyle = SizeGripStyle.Hide;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "BasePrintEtat1";
      Load += new System.EventHandler(Form_Load);
      Controls.SetChildIndex(btnPrintAll, 0);
      Controls.SetChildIndex(btnFermer, 0);
      Controls.SetChildIndex(btnPrint, 0);
      Controls.SetChildIndex(btnApercu, 0);
      Controls.SetChildIndex(kryptonGroup1, 0);
      Controls.SetChildIndex(panTitre, 0);
      ((ISupportInitialize)cmbPrinter).EndInit();
      ((ISupportInitialize)kryptonGroup1.Panel).EndInit();
      kryptonGroup1.Panel.ResumeLayout(false);
      kryptonGroup1.Panel.PerformLayout();
      ((ISupportInitialize)kryptonGroup1).EndInit();
      kryptonGroup1.ResumeLayout(false);
      ((ISupportInitialize)txtDtTarifs).EndInit();
      ((ISupportInitialize)cmbChoix).EndInit();
      ((ISupportInitialize)panTitre).EndInit();
      panTitre.ResumeLayout(false);
      panTitre.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
   }
   #endregion
}
