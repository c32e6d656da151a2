/*
 * Copies files for an export host. The host passes settings XML to DeserializeSettings, checks
 * ValidateData, and then calls DoExportFile once for each file, which streams the source into the
 * folder named in the shared settings field. SerializeSettings and GetDestination read that same
 * field, so each DeserializeSettings call replaces what every later call sees.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NormeTor.Caltaro.API;

namespace CopyExport
{
    /// <summary>
    /// Settings of the copy add-on, kept as XML by the host.
    /// </summary>
    public class CopyExportSettings
    {
        public string Destination;
    }

    /// <summary>
    /// Export add-on that copies each file into the destination folder held in its settings.
    /// </summary>
    public class CopyExportAddon : BaseExportAddon, IAddonInfo
    {
        private CopyExportSettings settings = new CopyExportSettings();

        public override string GetMenuItemText()
        {
            return "Copy to folder";
        }

        public override object DeserializeSettings(string settingsAsXml)
        {
            // LoadSettings gives null for XML with another root element, as the helper tests show.
            // The fallback keeps settings non-null, so an empty Destination fails ValidateData
            // instead of causing a null dereference later.
            settings = AddonHelper.LoadSettings(typeof(CopyExportSettings), settingsAsXml) as CopyExportSettings ?? new CopyExportSettings();
            return settings;
        }

        public override string SerializeSettings()
        {
            return AddonHelper.SaveSettings(settings);
        }

        public override bool ValidateData()
        {
            return !string.IsNullOrEmpty(settings.Destination);
        }

        public override string GetDestination()
        {
            return settings.Destination;
        }

        public override void DoExportFile(string fileRef, string sourceFileName, ref bool cancelExport, ref bool skipThisFile,
            IDictionary<Guid, KeyValuePair<string, object>> catalogTags)
        {
            if (!File.Exists(sourceFileName))
            {
                skipThisFile = true;
                return;
            }
            // fileRef may hold subfolders, so the next line creates the target's whole folder
            // chain; File.Create then overwrites any file already there.
            string target = Path.Combine(settings.Destination, fileRef);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            byte[] buffer = new byte[64 * 1024];
            using (FileStream source = File.OpenRead(sourceFileName))
            using (FileStream destination = File.Create(target))
            {
                // A do-while runs at least once, so an empty source still produces an empty target
                // and reports 100.
                do
                {
                    // Without a CancellationPending handler this reports pending, so the export is
                    // cancelled before the first chunk; a cancel midway leaves the partly written
                    // target behind.
                    if (IsCancellationPending())
                    {
                        cancelExport = true;
                        return;
                    }
                    int read = source.Read(buffer, 0, buffer.Length);
                    destination.Write(buffer, 0, read);
                    // For a 102400-byte file the first 65536-byte chunk reports 65536*100/102400 =
                    // 64 and the second reports 100. Position is long, so the multiply does not
                    // overflow for large files.
                    DoFileProgressCallback(source.Length == 0 ? 100 : (int)(source.Position * 100 / source.Length));
                } while (source.Position < source.Length);
            }
        }

        public string Name { get { return "Copy export"; } }
        public Guid Guid { get { return new Guid("0b3f6c52-8e1d-4a97-b2c4-7d5e9a1f3c60"); } }
        public string WhatsNew { get { return ""; } }
        public string Description { get { return "Copies exported files into a folder."; } }
        public string Copyright { get { return ""; } }
        public string Version { get { return "1.0"; } }
        public string Authors { get { return ""; } }
        public string HelpUrl { get { return ""; } }
        public string MinimalVersion { get { return "1.0"; } }
        public string UpdateUrl { get { return ""; } }
        public string HomePage { get { return ""; } }
    }
}
