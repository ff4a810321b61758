/*
 * Tests that user messages open a Krypton message box with the expected caption, formatted text
 * and icon. They also check that question buttons map to a response stored back on the event args,
 * that an undefined message type throws, and that logging writes the shown message to Trace. Every
 * test that opens a box goes through Answer. Answer starts a 50 ms timer before calling the
 * action. Because the box is modal, the timer ticks inside the box's own message loop, reads the
 * open box through reflection and then closes it or clicks one of its buttons.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using GallaTor.UI.Core;
using Krypton.Toolkit;

namespace CB.Winforms.Krypton.Tests;

public class MessagesTests
{
    [Fact]
    public void UserMessageShowsAFormattedInformationBox()
    {
        // The "{0}" placeholder is filled with "a.csv". A null button means the box is simply
        // closed.
        var box = Answer(null, () => UserMessage.MessageInformation("Export", "Fichier {0} exporté.", "a.csv"));

        Assert.Equal(("Export", "Fichier a.csv exporté.", MessageBoxIcon.Information), (box.Caption, box.Text, box.Icon));
    }

    [Theory]
    [InlineData(UserMessageType.Warning, MessageBoxIcon.Warning)]
    [InlineData(UserMessageType.Critique, MessageBoxIcon.Error)]
    [InlineData(UserMessageType.Error, MessageBoxIcon.Error)]
    public void EachTypeShowsItsIcon(UserMessageType type, MessageBoxIcon icon)
    {
        // The false constructor argument is the logging flag exercised by the trace test, so
        // nothing is written to the trace here.
        var box = Answer(null, () => new CBKryptonMessageBox(false).ShowMessage(new UserMessageEventArgs(type, "T", "M")));

        Assert.Equal(icon, box.Icon);
    }

    [Theory]
    [InlineData(KryptonMessageBoxButtons.YesNoCancel, "Yes", UserMessageResponse.Yes)]
    [InlineData(KryptonMessageBoxButtons.YesNoCancel, "No", UserMessageResponse.No)]
    [InlineData(KryptonMessageBoxButtons.YesNoCancel, "Cancel", UserMessageResponse.Cancel)]
    [InlineData(KryptonMessageBoxButtons.OKCancel, "OK", UserMessageResponse.OK)]
    [InlineData(KryptonMessageBoxButtons.AbortRetryIgnore, "Abort", UserMessageResponse.Abort)]
    [InlineData(KryptonMessageBoxButtons.AbortRetryIgnore, "Retry", UserMessageResponse.Retry)]
    [InlineData(KryptonMessageBoxButtons.AbortRetryIgnore, "Ignore", UserMessageResponse.Ignore)]
    public void QuestionMapsTheClickedButtonIntoReponse(KryptonMessageBoxButtons buttons, string clicked, UserMessageResponse expected)
    {
        UserMessageEventArgs e = new(UserMessageType.Question, "Question", "Continuer ?", buttons);

        // Answer clicks the button whose text equals the clicked value. The response is only read
        // from the event args after ShowMessage returns.
        var box = Answer(clicked, () => new CBKryptonMessageBox(false).ShowMessage(e));

        Assert.Equal((MessageBoxIcon.Question, expected), (box.Icon, e.Reponse));
    }

    [Fact]
    public void UnknownTypeThrowsWithTheTypeInTheMessage()
    {
        // 42 is cast to UserMessageType without being one of its listed members. The exception
        // comes before any box opens, so Answer is not needed.
        InvalidOperationException ex = Assert.Throws<InvalidOperationException>(
            () => new CBKryptonMessageBox(false).ShowMessage(new UserMessageEventArgs((UserMessageType)42, "T", "M")));

        Assert.Contains("42", ex.Message);
    }

    [Theory]
    [InlineData(true, "Critique: Titre : Texte")]
    [InlineData(false, "")]
    public void LogMessageWritesTheShownMessageToTheLog(bool logMessage, string expected)
    {
        using StringWriter log = new();
        TextWriterTraceListener listener = new(log);
        // Trace listeners are process-wide, so the finally block removes this one before the
        // StringWriter is disposed.
        Trace.Listeners.Add(listener);
        try
        {
            Answer(null, () => new CBKryptonMessageBox(logMessage).ShowMessage(new UserMessageEventArgs(UserMessageType.Critique, "Titre", "Texte")));
            // Flushing before the writer is read makes sure buffered trace output is in the
            // string.
            listener.Flush();
        }
        finally
        {
            Trace.Listeners.Remove(listener);
        }

        // With logging on, the line is the type, then the caption and the text: "Critique: Titre :
        // Texte". With logging off, the trimmed log is empty.
        Assert.Equal(expected, log.ToString().Trim());
    }

    /// <summary>Runs <paramref name="show"/>, reads the message box it opens and clicks <paramref name="button"/> (or closes it).</summary>
    private static (string Caption, string Text, MessageBoxIcon Icon) Answer(string? button, Action show)
    {
        (string Caption, string Text, MessageBoxIcon Icon)? box = null;
        using Timer timer = new() { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // The box is matched by its type name through Application.OpenForms, since its type is
            // not referenced here.
            Form? form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (form is null)
            {
                // The timer keeps running, so a later tick retries until the box has opened.
                return;
            }

            // Stopping first prevents a later tick from acting on the same box or on another form.
            timer.Stop();
            // The null-forgiving GetField means a renamed private field fails with a
            // NullReferenceException rather than a null value.
            object Field(string name) => form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form);
            // The icon field is converted by name, via ToString and Enum.Parse, so this works only
            // while its member names match MessageBoxIcon names.
            box = (form.Text, (string)Field("msgbox_text"), (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon), Field("alert_type").ToString()));
            if (button is null)
            {
                form.Close();
            }
            else
            {
                // Single throws if no button, or more than one, carries the requested text.
                form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            }
        };
        timer.Start();
        // The action blocks in the modal loop until the tick handler closes the box or clicks one
        // of its buttons.
        show();
        // If the action returns without a box ever being found, the helper throws instead of
        // returning default values.
        return box ?? throw new InvalidOperationException("Aucune boîte de message.");
    }
}
