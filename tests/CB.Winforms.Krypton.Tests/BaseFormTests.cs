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

        model.Raise("bq1 eq1 bl2 dl2 el2");
        form.Disconnect(model);
        model.Raise("bq3");

        Assert.Equal("bq1 eq1 bl2 dl2 el2", form.Log);
    }

    [Fact]
    public void HandleBaseFormEventsRoutesEachWrappedEvent()
    {
        using TrackingForm form = new();

        form.Feed("bq1 xq1 bl2 dl2 el2");
        form.Feed(null, new DataProcessingEventArgs(DataProcessingEventType.None, EventArgs.Empty));

        Assert.Equal("bq1 xq1 bl2 dl2 el2", form.Log);
    }

    [Theory]
    [InlineData("bq1 bq2 eq2 eq1", "bq1 eq1")]
    [InlineData("bq1 bl2 dl2 el2 xq1", "bq1 xq1")]
    [InlineData("bl1 bq2 eq2 dl3 el3 el1 bq4", "bl1 el1 bq4")]
    [InlineData("bl1 bl2 dl1 el1 el2", "bl1 bl2 el2")]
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
        first.Raise("bl1");

        form.Disconnect(first);
        form.Connect(second);
        second.Raise("bq2 eq2");

        Assert.Equal("bl1 bq2 eq2", form.Log);
    }

    /// <summary>
    /// Builds the data event a token names: "bq", "eq", "xq" (begin, end, error of a query), "bl", "dl", "el"
    /// (begin, progress, end of a load), followed by the process number.
    /// </summary>
    private static (DataProcessingEventType Type, EventArgs Args) Parse(string token)
    {
        Guid id = Id(int.Parse(token.Substring(2)));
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

    private static Guid Id(int n) => new(n, 0, 0, new byte[8]);

    private static string Token(string prefix, Guid id) => prefix + BitConverter.ToInt32(id.ToByteArray(), 0);

    private sealed class Model : NetFxUIModel
    {
        public void Raise(string events)
        {
            foreach (string token in events.Split(' '))
            {
                switch (Parse(token).Args)
                {
                    case BeginExecQueryEventArgs e: OnBeginExecQuery(e); break;
                    case EndExecQueryEventArgs e: OnEndExecQuery(e); break;
                    case ExecQueryErrorEventArgs e: OnExecQueryError(e); break;
                    case BeginLoadDataEventArgs e: OnBeginLoadData(e); break;
                    case DataLoadingEventArgs e: OnDataLoading(e); break;
                    case EndLoadDataEventArgs e: OnEndLoadData(e); break;
                }
            }
        }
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
                HandleBaseFormEvents(this, new DataProcessingEventArgs(type, args));
            }
        }

        public void Feed(object sender, DataProcessingEventArgs e) => HandleBaseFormEvents(sender, e);

        protected override void BeginExecQueryAction(BeginExecQueryEventArgs e) => _log.Add(Token("bq", e.ProcessUniqueId));

        protected override void EndExecQueryAction(EndExecQueryEventArgs e) => _log.Add(Token("eq", e.ProcessUniqueId));

        protected override void ExecQueryErrorAction(ExecQueryErrorEventArgs e) => _log.Add(Token("xq", e.ProcessUniqueId));

        protected override void BeginLoadDataAction(BeginLoadDataEventArgs e) => _log.Add(Token("bl", e.ProcessUniqueId));

        protected override void DataLoadingAction(DataLoadingEventArgs e) => _log.Add(Token("dl", e.ProcessUniqueId));

        protected override void EndLoadDataAction(EndLoadDataEventArgs e) => _log.Add(Token("el", e.ProcessUniqueId));
    }
}
