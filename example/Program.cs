/*
 * Plays the host for CopyExportAddon from the command line. The first argument is the destination
 * and each later argument is a file to export; the exit code is 1 for invalid settings and 0
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NormeTor.Caltaro.API;

namespace CopyExport
{
    /// <summary>
    /// Does the host's part for CopyExportAddon: CopyExport.exe DESTINATION FILE...
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            CopyExportAddon addon = new CopyExportAddon();
            string destination = args.Length > 0 ? args[0] : "";
            // The settings go through SaveSettings and then DeserializeSettings, so the add-on
            // loads them exactly as it would load host XML.
            addon.DeserializeSettings(AddonHelper.SaveSettings(new CopyExportSettings { Destination = destination }));
            addon.FileProgressCallback += (sender, e) => Console.WriteLine("  {0}%", e.Progress);
            // IsCancellationPending reports pending when no handler is attached, so this handler
            // is what lets the copying go ahead.
            addon.CancellationPending += (sender, e) => e.Cancel = false;

            if (!addon.ValidateData() || !addon.CheckInputBeforeExport())
            {
                Console.Error.WriteLine("{0}: the settings are not valid; give a destination folder. Usage: CopyExport.exe DESTINATION FILE...",
                    addon.Name);
                return 1;
            }

            List<string> exported = new List<string>();
            Dictionary<Guid, KeyValuePair<string, object>> catalogTags = new Dictionary<Guid, KeyValuePair<string, object>>();
            for (int i = 1; i < args.Length; i++)
            {
                // Only the file name becomes fileRef, so every file lands directly in the
                // destination, and files with the same name overwrite each other.
                string fileRef = Path.GetFileName(args[i]);
                string sourceFileName = Path.GetFullPath(args[i]);
                bool cancelExport = false, skipThisFile = false;
                Console.WriteLine("{0}:", fileRef);
                addon.DoExportFile(fileRef, sourceFileName, ref cancelExport, ref skipThisFile, catalogTags);
                if (cancelExport)
                    break;
                if (skipThisFile)
                {
                    Console.WriteLine("  skipped: {0} not found", sourceFileName);
                    continue;
                }
                exported.Add(fileRef);
                Console.WriteLine("  {0} copied to {1}", AddonHelper.FormatFileSize(new FileInfo(sourceFileName).Length), addon.GetDestination());
            }
            // FinishExport gets only the files that were copied, including when a cancel has
            // broken the loop.
            addon.FinishExport(exported);
            return 0;
        }
    }
}
