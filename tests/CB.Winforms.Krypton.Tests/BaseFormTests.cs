/*
 * Tests that a data-handling form passes only the tracked process's query and load events to its
 * actions, and that a base form turns model requests into status, progress, cursor and dialog
 * changes. Events are written as short tokens such as "bq1", which Parse turns into event
 * arguments. The Model subclass raises them through the model's protected raisers, while
 * TrackingForm.Feed hands them straight to the form's handler. TrackingForm logs each action it
 * receives back as a token, so a test can compare the log with the tokens it expects. Dialogs
 * opened during a raise are driven by WhenShown, from a timer that ticks inside their modal loop.
 */
using System.Drawing.Printing;
using GallaTor.Data;
using GallaTor.Objets.Core;
using GallaTor.UI.Core;
using GallaTor.Winforms.KryptonToolkit.Forms;

namespace CB.Winforms.Krypton.Tests;

public class BaseFormTests
{
    [Fact]
    public void ConnectedModelDrivesOneQueryThenOneLoadUntilDisconnected()
    {
        using TrackingForm form = new();
        Model model = new();
        form.Connect(model);

        // Query 1 begins and ends before load 2 begins, so every one of the five events must reach
        // its action.
        model.Raise("bq1 eq1 bl2 dl2 el2");
        form.Disconnect(model);
        // This is raised after Disconnect, so bq3 must not appear in the log.
        model.Raise("bq3");

        Assert.Equal("bq1 eq1 bl2 dl2 el2", form.Log);
    }

    [Fact]
    public void HandleBaseFormEventsRoutesEachWrappedEvent()
    {
        using TrackingForm form = new();

        // These go straight to HandleBaseFormEvents with no model. Because bl2 is logged after
        // xq1, the error must end query 1 just as eq1 would.
        form.Feed("bq1 xq1 bl2 dl2 el2");
        // An event of type None, with a null sender and plain EventArgs, must reach no action, so
        // the log stays as the first Feed left it.
        form.Feed(null, new DataProcessingEventArgs(DataProcessingEventType.None, EventArgs.Empty));

        Assert.Equal("bq1 xq1 bl2 dl2 el2", form.Log);
    }

    /// <summary>
    /// Once a process begins, events of other numbers are dropped until it ends or fails. In the
    /// third case bl1 is tracked, bq2, eq2, dl3 and el3 are dropped, el1 ends it, and bq4 then
    /// starts a new process. In the fourth case bl2 is dropped while bl1 runs.
    /// </summary>
    [Theory]
    [InlineData("bq1 bq2 eq2 eq1", "bq1 eq1")]
    [InlineData("bq1 bl2 dl2 el2 xq1", "bq1 xq1")]
    [InlineData("bl1 bq2 eq2 dl3 el3 el1 bq4", "bl1 el1 bq4")]
    [InlineData("bl1 bl2 dl1 el1 el2", "bl1 dl1 el1")]
    public void OnlyTheTrackedProcessReachesItsActions(string events, string expected)
    {
        using TrackingForm form = new();

        form.Feed(events);

        Assert.Equal(expected, form.Log);
    }

    [Fact]
    public void ReconnectingForgetsAProcessLeftUnfinished()
    {
        using TrackingForm form = new();
        Model first = new();
        Model second = new();
        form.Connect(first);
        // Load 1 is begun but never ended before the disconnect.
        first.Raise("bl1");

        form.Disconnect(first);
        // Connecting again must forget load 1; otherwise bq2 would be dropped as another process's
        // event.
        form.Connect(second);
        second.Raise("bq2 eq2");

        Assert.Equal("bl1 bq2 eq2", form.Log);
    }

    [Fact]
    public void TheBannerShowsItsTextsAcrossTheFormWidth()
    {
        using UIForm form = new() { Width = 600, BanniereTitre = "Clients", BanniereTexte = "Liste des clients", ShowBanniere = true };

        Label title = Find<Label>(form, "LblTitBanniere");
        Assert.True(Find<Panel>(form, "PanBanniere").Visible);
        Label text = Find<Label>(form, "LblTxtBanniere");
        Assert.Equal(("Clients", "Liste des clients"), (title.Text, text.Text));
        // Both labels start at x 78, and the text label is as wide as the title.
        Assert.Equal((78, 78, title.Width), (title.Left, text.Left, text.Width));
        // The title must end between 500 and the client width, so it spans most of the 600-wide
        // form.
        Assert.InRange(title.Right, 500, form.ClientSize.Width);

        form.ShowBanniere = false;
        Assert.False(Find<Panel>(form, "PanBanniere").Visible);
    }

    [Fact]
    public void TheStatusStripNamesTheFormOnceLoaded()
    {
        using UIForm form = new(name: "FrmClients");

        // The constructor has already shown the form, so this reads the item after Load. Only
        // containment of the name is checked.
        Assert.Contains("FrmClients", form.Item("StatusFormName").Text);
    }

    [Fact]
    public void StatusRequestsShowThePaddedMessageWithItsIconAndAreCleared()
    {
        Model model = new();
        using UIForm form = new(model);
        ToolStripItem info = form.Item("StatusInfo");

        // The argument 12 fills {0}, and the item shows the message with two spaces before it and
        // three after. The Sablier icon arrives as a 32 by 32 image.
        model.Raise(new StatusSetInfoEventArgs(FormIcons.Sablier, "Chargement de {0} lignes", false, 12));
        Assert.Equal("  Chargement de 12 lignes   ", info.Text);
        Assert.Equal(new Size(32, 32), info.Image.Size);

        model.Raise(new StatusSetInfoEventArgs(FormIcons.NonDefini, "Prêt", true));
        // NonDefini leaves the item with no image.
        Assert.Null(info.Image);

        model.ClearStatus();
        Assert.Equal(string.Empty, info.Text);
    }

    /// <summary>
    /// The bar is initialised with a maximum of 10. Values 5 and 10 are taken, while 11 and -1 lie
    /// outside the range and leave it at 0. Without initialisation the bar stays hidden and at 0.
    /// </summary>
    [Theory]
    [InlineData(true, 5, 5)]
    [InlineData(true, 10, 10)]
    [InlineData(true, 11, 0)]
    [InlineData(true, -1, 0)]
    [InlineData(false, 5, 0)]
    public void ProgressRequestsMoveTheBarOnlyWithinItsRange(bool initialise, int valeur, int expected)
    {
        Model model = new();
        using UIForm form = new(model);

        if (initialise)
        {
            model.Raise(new ProgressBarInitializeEventArgs(10));
        }

        model.Raise(new ProgressBarSetValueEventArgs(valeur));

        Assert.Equal((initialise, expected), (form.Bar.Visible, form.Bar.Value));
    }

    [Fact]
    public void ALoadOfUnknownSizeShowsTheBarAtZero()
    {
        Model model = new();
        using UIForm form = new(model);

        // With -1 given as the count, the form must show the wait cursor and a visible bar whose
        // maximum is 0.
        model.Raise(new BeginLoadDataEventArgs(Id(1), -1));

        Assert.Equal((Cursors.WaitCursor, true, 0), (form.Cursor, form.Bar.Visible, form.Bar.Maximum));
    }

    [Theory]
    [InlineData("bl1 dl1", "el1")]
    [InlineData("bq1", "eq1")]
    [InlineData("bq1", "xq1")]
    [InlineData("bl1 dl1", "")]
    public void AProcessShowsTheHourglassAndEverythingIsResetAtItsEnd(string running, string end)
    {
        Model model = new();
        using UIForm form = new(model);

        model.Raise(running);
        model.Raise(new StatusSetInfoEventArgs(FormIcons.Processing, "Traitement", false));
        Assert.Equal(Cursors.WaitCursor, form.Cursor);
        // Only a running load has passed through dl, which Parse sends with 5, so the bar reads 5
        // for a load and 0 for a query.
        Assert.Equal(running.StartsWith("bl") ? 5 : 0, form.Bar.Value);

        if (end.Length == 0)
        {
            // An empty end disconnects the model while the process still runs; the cursor, bar and
            // status text must be reset just as a real end resets them.
            form.Disconnect(model);
        }
        else
        {
            model.Raise(end);
        }

        Assert.Equal((Cursors.Default, false, 0, string.Empty), (form.Cursor, form.Bar.Visible, form.Bar.Value, form.Item("StatusInfo").Text));
    }

    [Fact]
    public void AnOptionsRequestOpensTheDialogAndGetsItsAnswerBack()
    {
        Model model = new();
        using UIForm form = new(model);
        UserCheckElementCollection elements = new() { new UserCheckElement { Libelle = "Nom" }, new UserCheckElement { Libelle = "Ville" } };
        ChooseOptionsEventArgs request = new("Colonnes", "Colonnes à exporter", elements);
        // Showing the dialog blocks the raise until the dialog closes, so the clicks run from
        // WhenShown's timer. The second option is checked and OK is pressed.
        WhenShown<ChooseOptionsDialog>(dialog =>
        {
            CheckedListBox options = Find<CheckedListBox>(dialog, "cklOptions");
            options.SetItemChecked(1, true);
            options.SelectedIndex = 1;
            Find<Button>(dialog, "btnOK").PerformClick();
        });

        model.Raise(request);

        // OK leaves the request uncancelled and writes each check state back to its element, so
        // only Ville ends up checked.
        Assert.Equal((false, false, true), (request.Cancel, elements[0].Checked, elements[1].Checked));
    }

    [Fact]
    public void APrinterRequestOpensTheDialogAndGetsTheChosenPrinterBack()
    {
        Model model = new();
        using UIForm form = new(model);
        ChoosePrinterEventArgs request = new();
        // The dialog is expected to start on this default printer, so pressing OK returns it as
        // both the new and the old printer.
        string defaut = new PrinterSettings().PrinterName;
        WhenShown<ChoosePrinterDialog>(dialog => Find<Button>(dialog, "btnOK").PerformClick());

        model.Raise(request);

        Assert.Equal((false, defaut, defaut), (request.CancelPrint, request.NewPrinter, request.OldPrinter));
    }

    [Fact]
    public void APrintPreviewRequestShowsTheDocumentAtFullSizeAndIsHandled()
    {
        Model model = new();
        using UIForm form = new(model);
        using PrintDocument document = new();
        GdiPrintPreviewEventArgs request = new(document);
        (PrintDocument Document, double Zoom)? shown = null;
        // The document and zoom are captured while the preview is open, before WhenShown closes
        // it.
        WhenShown<PrintPreviewDialog>(dialog => shown = (dialog.Document, dialog.PrintPreviewControl.Zoom));

        model.Raise(request);

        Assert.Equal((document, 1d), shown);
        Assert.True(request.Handled);
    }

    /// <summary>
    /// Builds the data event a token names: "bq", "eq", "xq" (begin, end, error of a query), "bl", "dl", "el"
    /// (begin, progress, end of a load), followed by the process number.
    /// </summary>
    private static (DataProcessingEventType Type, EventArgs Args) Parse(string token)
    {
        // The characters after the two-letter prefix give the process number, so "bl12" gives
        // process 12. A shorter token or a non-numeric tail throws.
        Guid id = Id(int.Parse(token.Substring(2)));
        // Any prefix not listed falls to EndLoadData. A begun load always passes 10 and a progress
        // always passes 5, the values the progress and hourglass tests rely on.
        return token.Substring(0, 2) switch
        {
            "bq" => (DataProcessingEventType.BeginExecQuery, new BeginExecQueryEventArgs(id)),
            "eq" => (DataProcessingEventType.EndExecQuery, new EndExecQueryEventArgs(id)),
            "xq" => (DataProcessingEventType.ExecQueryError, new ExecQueryErrorEventArgs(id)),
            "bl" => (DataProcessingEventType.BeginLoadData, new BeginLoadDataEventArgs(id, 10)),
            "dl" => (DataProcessingEventType.DataLoading, new DataLoadingEventArgs(id, 5)),
            _ => (DataProcessingEventType.EndLoadData, new EndLoadDataEventArgs(id)),
        };
    }

    /// <summary>
    /// Runs the action on the first visible form of the given type, once the modal loop that shows it runs,
    /// then closes that form if the action left it open.
    /// </summary>
    private static void WhenShown<T>(Action<T> action)
        where T : Form
    {
        // The Windows Forms timer ticks on the UI thread, including inside the dialog's modal
        // loop, which is how the action runs while the raising call waits.
        Timer timer = new() { Interval = 50 };
        timer.Tick += (_, _) =>
        {
            T? form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form is not null)
            {
                // The timer is disposed before acting, so a later tick cannot run the action a
                // second time.
                timer.Dispose();
                try
                {
                    action(form);
                }
                finally
                {
                    // The finally ends the modal loop even when the action throws, so the raising
                    // call returns instead of waiting on an open dialog.
                    form.Close();
                }
            }
        };
        timer.Start();
    }

    /// <summary>
    /// This searches every descendant by name. Single throws unless exactly one control matches,
    /// and the cast throws on a wrong type.
    /// </summary>
    private static T Find<T>(Control parent, string name)
        where T : Control => (T)parent.Controls.Find(name, true).Single();

    /// <summary>
    /// The number goes in the Guid's first field with everything else zero, so two tokens share an
    /// id only when they share a number.
    /// </summary>
    private static Guid Id(int n) => new(n, 0, 0, new byte[8]);

    /// <summary>
    /// This reads back the int that Id stored, so Token("bq", Id(1)) gives "bq1" and the log reads
    /// in the same form as the input.
    /// </summary>
    private static string Token(string prefix, Guid id) => prefix + BitConverter.ToInt32(id.ToByteArray(), 0);

    private sealed class Model : NetFxUIModel
    {
        public void Raise(string events)
        {
            foreach (string token in events.Split(' '))
            {
                // Only the arguments are used; the model picks its raiser from their type.
                Raise(Parse(token).Args);
            }
        }

        public void ClearStatus() => OnUIStatusClearInfo(EventArgs.Empty);

        public void Raise(EventArgs args)
        {
            // Arguments of any type not listed are ignored.
            switch (args)
            {
                case BeginExecQueryEventArgs e: OnBeginExecQuery(e); break;
                case EndExecQueryEventArgs e: OnEndExecQuery(e); break;
                case ExecQueryErrorEventArgs e: OnExecQueryError(e); break;
                case BeginLoadDataEventArgs e: OnBeginLoadData(e); break;
                case DataLoadingEventArgs e: OnDataLoading(e); break;
                case EndLoadDataEventArgs e: OnEndLoadData(e); break;
                case StatusSetInfoEventArgs e: OnUIStatusSetInfo(e); break;
                case ProgressBarInitializeEventArgs e: OnUIProgressBarInitialize(e); break;
                case ProgressBarSetValueEventArgs e: OnUIProgressBarSetValue(e); break;
                case ChooseOptionsEventArgs e: OnUIChooseOptionsUI(e); break;
                case ChoosePrinterEventArgs e: OnUIChoosePrinterUI(e); break;
                case GdiPrintPreviewEventArgs e: OnUIGdiPrintPreviewUI(e); break;
            }
        }
    }

    /// <summary>
    /// A shown form with its status strip: a status strip item reports itself visible only on a visible strip.
    /// </summary>
    private sealed class UIForm : BaseForm
    {
        public UIForm(NetFxUIModel? model = null, string name = "BaseForm")
        {
            Name = name;
            ShowStatusStrip = true;
            if (model is not null)
            {
                // Connecting before Show lets requests raised later in a test reach the form.
                ConnectBaseFormEvents(model);
            }

            // Showing the form here runs Load, so the status strip and its items exist before a
            // test reads them.
            Show();
        }

        public ToolStripProgressBar Bar => (ToolStripProgressBar)Item("StatusPrgBar");

        public void Disconnect(NetFxUIModel model) => DisconnectBaseFormEvents(model);

        /// <summary>
        /// Items[name] gives null when the strip has no item with that name.
        /// </summary>
        public ToolStripItem Item(string name) => Find<StatusStrip>(this, "statusBar").Items[name];
    }

    private sealed class TrackingForm : SimpleBaseDataHandlingForm
    {
        private readonly List<string> _log = new();

        public string Log => string.Join(" ", _log);

        public void Connect(IDataProcesssingEvents source) => ConnectBaseFormEvents(source);

        public void Disconnect(IDataProcesssingEvents source) => DisconnectBaseFormEvents(source);

        public void Feed(string events)
        {
            foreach (string token in events.Split(' '))
            {
                (DataProcessingEventType type, EventArgs args) = Parse(token);
                // Each token is wrapped in the envelope the handler receives, with the form as
                // sender.
                HandleBaseFormEvents(this, new DataProcessingEventArgs(type, args));
            }
        }

        public void Feed(object sender, DataProcessingEventArgs e) => HandleBaseFormEvents(sender, e);

        /// <summary>
        /// Each action logs its prefix and process number, so the log shows exactly which events
        /// reached an action.
        /// </summary>
        protected override void BeginExecQueryAction(BeginExecQueryEventArgs e) => _log.Add(Token("bq", e.ProcessUniqueId));

        protected override void EndExecQueryAction(EndExecQueryEventArgs e) => _log.Add(Token("eq", e.ProcessUniqueId));

        protected override void ExecQueryErrorAction(ExecQueryErrorEventArgs e) => _log.Add(Token("xq", e.ProcessUniqueId));

        protected override void BeginLoadDataAction(BeginLoadDataEventArgs e) => _log.Add(Token("bl", e.ProcessUniqueId));

        protected override void DataLoadingAction(DataLoadingEventArgs e) => _log.Add(Token("dl", e.ProcessUniqueId));

        protected override void EndLoadDataAction(EndLoadDataEventArgs e) => _log.Add(Token("el", e.ProcessUniqueId));
    }
}
