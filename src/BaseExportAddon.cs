using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace NormeTor.Caltaro.API
{
    /// <summary>
    /// Base class for Export Addins
    /// </summary>
    public abstract class BaseExportAddon
    {
        /// <summary>
        /// Derived add-ons may also implement IAddonInfo so that GetAddonGuid can return their
        /// Guid.
        /// </summary>
        protected BaseExportAddon()
        {
        }

        /// <summary>
        /// Get Context menu item text associated with addin
        /// </summary>
        public abstract string GetMenuItemText();


        /// <summary>
        /// Do export file asynchronously
        /// </summary>
        /// <param name="fileRef">relative (to catalog path) file path</param>
        /// <param name="sourceFileName">absolute source file Path</param>
        /// <param name="cancelExport">cancel all export operation</param>
        /// <param name="skipThisFile">skip this file</param>
        /// <param name="catalogTags">Dictionary of all catalog tags</param>
        public abstract void DoExportFile(string fileRef, string sourceFileName, ref bool cancelExport, ref bool skipThisFile,
            IDictionary<Guid, KeyValuePair<string, object>> catalogTags);

        /// <summary>
        /// Provide custom export button text
        /// </summary>
        public virtual string CustomExportButtonText()
        {
            return string.Empty;
        }


        /// <summary>
        /// Invoke ProgressCallBack
        /// </summary>
        /// <param name="fileCopyProgress"></param>
        public void DoFileProgressCallback(int fileCopyProgress)
        {
            if (FileProgressCallback != null)
                FileProgressCallback(this, new ProgressEventArgs(fileCopyProgress));
        }

        /// <summary>
        /// Event for file Progress Call Back
        /// </summary>
        public event EventHandler<ProgressEventArgs> FileProgressCallback;

        /// <summary>
        /// Get addin GUID
        /// </summary>
        /// <returns>GUID object</returns>
        public Guid GetAddonGuid()
        {
            // Add-ons that do not implement IAddonInfo get Guid.Empty.
            if (this is IAddonInfo)
                return ((IAddonInfo)this).Guid;

            return Guid.Empty;
        }

        /// <summary>
        /// Get proprety panel for export addon
        /// </summary>
        /// <param name="settingsAsXml">addon settings as XML string</param>
        public virtual UserControl GetPropertyPanel(string settingsAsXml)
        {
            return null;
        }

        /// <summary>
        /// Force send to main thread. Main thread mast invoke Method and Args
        /// </summary>
        /// <param name="method">Method delegate</param>
        /// <param name="args">Method arguments</param>
        public void DoLaunchJobInMainThread(MainThreadJobDelegate method, LaunchJobInMainThreadEventArgs args)
        {
            if (LaunchJobInMainThreadEvent != null)
                LaunchJobInMainThreadEvent(method, args);
        }
        /// <summary>
        /// Force send to main thread event
        /// </summary>
        public event EventHandler<LaunchJobInMainThreadEventArgs> LaunchJobInMainThreadEvent;
        /// <summary>
        /// Validate addon settings
        /// </summary>
        public virtual bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Get Destination path
        /// </summary>
        public virtual string GetDestination()
        {
            return "";
        }

        /// <summary>
        /// Export form shown event
        /// </summary>
        public void DoExportFormShown()
        {
            // Raised with a null sender and null args, so handlers must not read them.
            if (ExportFormShown != null)
                ExportFormShown(null, null);
        }

        public event EventHandler ExportFormShown;

        /// <summary>
        /// Deserialize settings
        /// </summary>
        /// <param name="settingsAsXml">settings as XML string</param>
        public virtual object DeserializeSettings(string settingsAsXml)
        {
            return null;
        }
        /// <summary>
        /// Serialize settings
        /// </summary>
        public virtual string SerializeSettings()
        {
            return string.Empty;
        }

        /// <summary>
        /// Request addon settings save
        /// </summary>
        public void SaveSettings()
        {
            if (RequestToSaveSettings != null)
                RequestToSaveSettings(null, null);
        }
        /// <summary>
        /// Request addon settings save event
        /// </summary>
        public event EventHandler RequestToSaveSettings;

        /// <summary>
        /// Specify preferred transformation preset, that will be used for "Original" Preset. See <see cref="DefaultTransformationPresets"/>
        /// If implemented - user will be not able to change "Original" preset.
        /// </summary>
        public virtual DefaultTransformationPresets PreferredTransformationPreset
        {
            get
            { return DefaultTransformationPresets.OriginalFile; }
        }

        /// <summary>
        /// Method for check addon settings before start export process
        /// </summary>
        public virtual bool CheckInputBeforeExport()
        {
            return true;
        }

        /// <summary>
        /// Invent after export completed (but before form closed)
        /// </summary>
        public virtual void FinishExport(System.Collections.Generic.List<string> fileRefs)
        {

        }


        /// <summary>
        /// Check for cancellation pending
        /// </summary>
        public bool IsCancellationPending()
        {
            CancellationEventArgs e = new CancellationEventArgs();
            if (CancellationPending != null)
            {
                CancellationPending(this, e);
                return e.Cancel;
            }

            return true;
        }
        /// <summary>
        /// Cancellation event - event raised, when user click Cancel button
        /// </summary>
        public event EventHandler<CancellationEventArgs> CancellationPending;
    }
}
