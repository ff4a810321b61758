/*
 * Shows user messages raised through BaseUserMessage as Krypton message boxes. OnMessage picks the
 * icon from the message type and passes the caller's button set through. For questions it writes
 * the clicked button back into the event's Reponse. The constructor flag decides whether a log
 * writer is offered to the base.
 */
using GallaTor.Extensions;
using Krypton.Toolkit;

namespace GallaTor.UI.Core;

public sealed class CBKryptonMessageBox(bool logMessage) : BaseUserMessage
{
    private readonly bool _logMessage = logMessage;

    /// <summary>
    /// With logging off this returns null instead of a writer; the flag is fixed at construction.
    /// </summary>
    protected override BaseLogWriter InnerLogWriter => _logMessage ? MessageLogger.LogWriter : null;

    protected override void OnMessage(UserMessageEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e);

        KryptonMessageBoxButtons questionType = e.QuestionType;
        // Only the Question case reads the dialog result; for other types the clicked button is
        // discarded and e.Reponse stays unchanged.
        switch (e.TypeMessage)
        {
            case UserMessageType.Information:
                KryptonMessageBox.Show(e.Message, e.Titre, questionType, KryptonMessageBoxIcon.Information);
                break;

            case UserMessageType.Warning:
                KryptonMessageBox.Show(e.Message, e.Titre, questionType, KryptonMessageBoxIcon.Warning);
                break;

            case UserMessageType.Question:
                {
                    DialogResult dialogResult = KryptonMessageBox.Show(e.Message, e.Titre, questionType, KryptonMessageBoxIcon.Question, KryptonMessageBoxDefaultButton.Button1);
                    // Any DialogResult without an arm here, such as TryAgain or Continue, falls
                    // back to None.
                    e.Reponse = dialogResult switch
                    {
                        DialogResult.Abort => UserMessageResponse.Abort,
                        DialogResult.Cancel => UserMessageResponse.Cancel,
                        DialogResult.Ignore => UserMessageResponse.Ignore,
                        DialogResult.No => UserMessageResponse.No,
                        DialogResult.None => UserMessageResponse.None,
                        DialogResult.OK => UserMessageResponse.OK,
                        DialogResult.Retry => UserMessageResponse.Retry,
                        DialogResult.Yes => UserMessageResponse.Yes,
                        _ => UserMessageResponse.None
                    };
                    break;
                }
            // Critique and Error share the error icon, so the user sees no difference between
            // them.
            case UserMessageType.Critique:
                KryptonMessageBox.Show(e.Message, e.Titre, questionType, KryptonMessageBoxIcon.Error);
                break;

            case UserMessageType.Error:
                KryptonMessageBox.Show(e.Message, e.Titre, questionType, KryptonMessageBoxIcon.Error);
                break;

            default:
                // An unrecognised type throws before the base handler runs.
                throw new InvalidOperationException(CB_UI_Core.KryptonMessageBox_OnMessage_InvalidOperationException_TypeMessage.ToFormatInvariant(e.TypeMessage));
        }
        // Runs after the box closes, so the base sees any response filled in above.
        base.OnMessage(e);
    }
}
