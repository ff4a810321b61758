/*
 * Drives BasePrintEtat through a small form subclass by clicking its buttons, then checks what the
 * print run drew. EtatForm exposes the base form's protected state. Each call to InitializeEtat
 * builds a fresh PagesEtat, and the form keeps the latest one in Dernier. PagesEtat records each
 * part number it draws, so Parties shows which parts reached the printer. Printing goes to the
 * default printer, and the simple-mode test waits for a new PDF in the home PDF folder, so it
 * depends on the machine's print setup.
 */
using System.Drawing.Printing;
using System.IO;
using GallaTor.Objets.Editions;
using GallaTor.UI.Core;
using GallaTor.UI.Specialized;
using GallaTor.Winforms.KryptonToolkit.Controls;
using GallaTor.Winforms.KryptonToolkit.Forms;
using Krypton.Toolkit;

namespace CB.Winforms.Krypton.Tests;

public class BasePrintEtatTests
{
    [Fact]
    public void ImprimerDonneLePdfEtApercuPasseParLeFormulaire()
    {
        using EtatForm form = new(ModeTraitementEtat.Simple);
        form.Show();
        // The form starts on the machine's default printer.
        Assert.Equal(new PrinterSettings().PrinterName, form.Printer);
        string dossier = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
        // Listing the existing PDFs first lets the wait below count only files created by this
        // click.
        string[] avant = Directory.Exists(dossier) ? Directory.GetFiles(dossier, "*.pdf") : [];

        Find<KryptonButton>(form, "btnPrint").PerformClick();

        // In simple mode one click draws part 0 only, although PagesEtat declares two parts.
        Assert.Equal([0], form.Dernier.Parties);
        Assert.True(WaitFor(() => Directory.Exists(dossier) && Directory.GetFiles(dossier, "*.pdf").Except(avant).Any()));

        // The timer is armed before the click, so the preview window the click opens gets closed
        // and the test can go on.
        CloseNextPreview();
        Find<KryptonButton>(form, "btnApercu").PerformClick();

        // Dernier is now the PagesEtat built for the preview, so these checks see only the preview
        // run.
        Assert.True(form.Dernier.ApercuTraite);
        Assert.NotEmpty(form.Dernier.Parties);
    }

    [Fact]
    public void ImprimerToutImprimeChaquePartie()
    {
        using EtatForm form = new(ModeTraitementEtat.Multiple);
        form.Show();

        Find<KryptonButton>(form, "btnPrintAll").PerformClick();

        // In multiple mode every part is printed once, in order.
        Assert.Equal([0, 1], form.Dernier.Parties);
    }

    [Theory]
    [InlineData(ModeTraitementEtat.Simple, true)]
    [InlineData(ModeTraitementEtat.Multiple, false)]
    public void LesBoutonsSuiventLeMode(ModeTraitementEtat mode, bool simple)
    {
        using EtatForm form = new(mode);
        form.Show();

        // Simple mode shows the print and preview buttons; multiple mode shows only the print-all
        // button.
        Assert.Equal(simple, Find<KryptonButton>(form, "btnPrint").Visible);
        Assert.Equal(simple, Find<KryptonButton>(form, "btnApercu").Visible);
        Assert.Equal(!simple, Find<KryptonButton>(form, "btnPrintAll").Visible);
    }

    [Theory]
    [InlineData(1, 1, false)]
    [InlineData(2, 5, true)]
    public void LesCopiesNeChangentQueSiMinimumEtMaximumDifferent(int minimum, int maximum, bool modifiable)
    {
        using EtatForm form = new(ModeTraitementEtat.Simple);
        form.Show();

        form.Copies(minimum, maximum);

        // With minimum equal to maximum (1 and 1) the copy count is fixed and its spinner is
        // disabled, while 2 to 5 leaves it editable.
        Assert.Equal(modifiable, Find<KryptonNumericUpDown>(form, "nudNbCopies").Enabled);
    }

    [Theory]
    [InlineData(false, false, null, false)]
    [InlineData(true, true, "Choix", true)]
    [InlineData(true, true, "", false)]
    public void InnerInitAfficheLesElementsDemandes(bool afficher, bool elements, string? titre, bool libelle)
    {
        using EtatForm form = new(ModeTraitementEtat.Simple);
        form.Show();
        // Ticked first, so the check below proves that Init clears the box.
        form.Coche = true;
        StringComboItemCollection choix = new();
        choix.Add("A", "Premier");

        form.Init(afficher, elements ? choix : null, titre);

        Assert.Equal(afficher, Find<LabeledDateSelector>(form, "txtDtTarifs").Visible);
        Assert.Equal(afficher, Find<KryptonCheckBox>(form, "ckUniquementPageGarde").Visible);
        Assert.False(form.Coche);
        Assert.Equal(DateTime.Today, form.Date);
        LabeledComboBox cmbChoix = Find<LabeledComboBox>(form, "cmbChoix");
        Assert.Equal(elements, cmbChoix.Visible);
        // The label shows only for a non-empty title: "Choix" shows it, while "" does not.
        Assert.Equal(libelle, cmbChoix.ShowLabel);
        int avant = form.DatesValidees;
        form.Date = DateTime.Today.AddDays(-1);
        // Each assignment of Date raises DateValidated exactly once, counted by the handler
        // attached in the constructor.
        Assert.Equal(avant + 1, form.DatesValidees);
    }

    [Fact]
    public void LaCaseUniquementPageGardeGardeSaPlaceDansLeGroupe()
    {
        using EtatForm form = new(ModeTraitementEtat.Simple);
        form.Show();

        // The location is relative to the checkbox's parent group.
        Assert.Equal(new Point(166, 61), Find<KryptonCheckBox>(form, "ckUniquementPageGarde").Location);
    }

    /// <summary>
    /// Searches all nested controls and takes the first match; an unknown name makes the indexer
    /// throw.
    /// </summary>
    private static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    private static bool WaitFor(Func<bool> condition)
    {
        // Polls up to 150 times at 200 ms, about 30 seconds, then checks the condition one last
        // time for the result.
        for (int i = 0; i < 150 && !condition(); i++)
        {
            System.Threading.Thread.Sleep(200);
        }

        return condition();
    }

    private static void CloseNextPreview()
    {
        // A WinForms timer ticks on the UI thread, so it can run while the preview's message loop
        // is active.
        Timer timer = new() { Interval = 200 };
        timer.Tick += (_, _) =>
        {
            Form preview = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
            if (preview != null)
            {
                // Disposing stops the timer, so only one preview is closed.
                timer.Dispose();
                preview.Close();
            }
        };
        timer.Start();
    }

    private sealed class PagesEtat : BaseEtatMulti
    {
        public List<int> Parties { get; } = [];

        public bool ApercuTraite { get; private set; }

        /// <summary>
        /// Two parts, numbered 0 and 1 through PartieCourante.
        /// </summary>
        protected override int NombreParties => 2;

        protected override void DessinerPage(PrintPageEventArgs e)
        {
            // Appends the current part each time a page is drawn, so repeated pages show up as
            // repeated numbers.
            Parties.Add(PartieCourante);
            e.Graphics.DrawString($"Partie {PartieCourante}", SystemFonts.DefaultFont, Brushes.Black, 100, 100);
        }

        protected override void OnUIGdiPrintPreviewUI(GdiPrintPreviewEventArgs e)
        {
            base.OnUIGdiPrintPreviewUI(e);
            // Keeps whether the base handler marked the preview event as handled.
            ApercuTraite = e.Handled;
        }
    }

    private sealed class EtatForm : BasePrintEtat
    {
        private readonly ModeTraitementEtat _mode;

        public EtatForm(ModeTraitementEtat mode)
        {
            _mode = mode;
            // The counter is attached before Init, so any DateValidated raised during Init is
            // counted too.
            DateValidated += (_, _) => DatesValidees++;
            Init(true, null, null);
        }

        public int DatesValidees { get; private set; }

        public PagesEtat Dernier { get; private set; }

        public string Printer => Imprimante;

        public DateTime Date
        {
            get => DateTarifs;
            set => DateTarifs = value;
        }

        public bool Coche
        {
            get => UniquementPageGarde;
            set => UniquementPageGarde = value;
        }

        /// <summary>
        /// Passes afficher for both display flags and uses the mode chosen at construction.
        /// </summary>
        public void Init(bool afficher, StringComboItemCollection elements, string titre) =>
            InnerInit("Impression", afficher, afficher, _mode, elements, titre);

        public void Copies(int minimum, int maximum)
        {
            NombreCopiesMinimum = minimum;
            NombreCopiesMaximum = maximum;
        }

        /// <summary>
        /// Each call replaces Dernier and copies the printer and copy count currently chosen on the
        /// form.
        /// </summary>
        protected override BaseEtat InitializeEtat() =>
            Dernier = new PagesEtat { Imprimante = Imprimante, NombreCopies = NombreCopies };
    }
}
