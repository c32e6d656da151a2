/*
 * Checks BaseExportAddon through two small subclasses: PlainExportAddon overrides just
 * GetMenuItemText and DoExportFile, and InfoExportAddon adds IAddonInfo. The tests show each Do
 * method raising its event, cancellation counting as pending when there is no handler, and the
 * Guid coming from IAddonInfo.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace NormeTor.Caltaro.API.Tests
{
    public class PlainExportAddon : BaseExportAddon
    {
        public override string GetMenuItemText()
        {
            return "Plain export";
        }

        public override void DoExportFile(string fileRef, string sourceFileName, ref bool cancelExport, ref bool skipThisFile,
            IDictionary<Guid, KeyValuePair<string, object>> catalogTags)
        {
        }
    }

    public class InfoExportAddon : PlainExportAddon, IAddonInfo
    {
        public static readonly Guid AddonGuid = new Guid("5d0c1d8e-2f6a-4b7e-9a51-3c2e8f0b6a14");

        public string Name => "Info export";
        public Guid Guid => AddonGuid;
        public string WhatsNew => "";
        public string Description => "";
        public string Copyright => "";
        public string Version => "1.0";
        public string Authors => "";
        public string HelpUrl => "";
        public string MinimalVersion => "1.0";
        public string UpdateUrl => "";
        public string HomePage => "";
    }

    public class BaseExportAddonTests
    {
        [Fact]
        public void HostHandlersReceiveTheAddonsEvents()
        {
            PlainExportAddon addon = new PlainExportAddon();
            int progress = -1;
            object jobData = null;
            List<string> raised = new List<string>();
            addon.FileProgressCallback += (sender, e) => progress = e.Progress;
            // The event's sender is the job delegate, so the handler has to invoke it itself; here
            // it does so at once on the test thread.
            addon.LaunchJobInMainThreadEvent += (sender, e) => ((MainThreadJobDelegate)sender)(addon, e);
            addon.RequestToSaveSettings += (sender, e) => raised.Add("save");
            addon.ExportFormShown += (sender, e) => raised.Add("shown");

            addon.DoFileProgressCallback(42);
            addon.DoLaunchJobInMainThread((sender, e) => jobData = e.Data, new LaunchJobInMainThreadEventArgs("job"));
            addon.SaveSettings();
            addon.DoExportFormShown();

            Assert.Equal(42, progress);
            Assert.Equal("job", jobData);
            // SaveSettings raises RequestToSaveSettings and DoExportFormShown raises
            // ExportFormShown, in the order they are called.
            Assert.Equal(new[] { "save", "shown" }, raised);
        }

        [Fact]
        public void CancellationIsWhatTheHandlerSetsAndPendingWithoutHandler()
        {
            PlainExportAddon addon = new PlainExportAddon();
            // With no handler attached, the add-on counts cancellation as pending.
            Assert.True(addon.IsCancellationPending());

            bool cancel = false;
            addon.CancellationPending += (sender, e) => e.Cancel = cancel;
            Assert.False(addon.IsCancellationPending());
            // The handler's result is read again on each call, so changing the captured flag
            // changes the answer.
            cancel = true;
            Assert.True(addon.IsCancellationPending());
        }

        [Fact]
        public void AddonGuidComesFromAddonInfo()
        {
            Assert.Equal(InfoExportAddon.AddonGuid, new InfoExportAddon().GetAddonGuid());
            // Without IAddonInfo the add-on has no Guid to give and returns Guid.Empty.
            Assert.Equal(Guid.Empty, new PlainExportAddon().GetAddonGuid());
        }
    }
}
