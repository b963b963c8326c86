/*
 * Persists the Quick Scan's included locations as a serialized structured message in a text file
 * under the common application data folder. The folder depends on whether the utility runs
 * standalone. Writing wraps the given list in a message and writes it to the file. Reading fills a
 * caller-supplied message from the file and leaves it untouched when no file exists. A file that
 * fails JSON parsing is reported to the user and deleted, and excluded locations are accepted but
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FileServerFrontEnd;
using Newtonsoft.Json;
using QuickScanUtility.Properties;
using SharedCS;

namespace QuickScanUtility.Model
{
    class PersistQSLocations : IPersistLocations
    {
        private StructuredMessage<PersistLocations> _includedLocs;
        private bool _isRunningAsStandalone;
        private IResourceAccessor _resourceAccessor;

        private readonly string fseTitleString = "NXPowerLite for File Servers v10";
        private readonly string qsStandaloneTitleString = "NXPowerLite Quick Scan";

        public PersistQSLocations(IResourceAccessor resourceAccessor, bool isRunningAsStandalone)
        {
            _resourceAccessor = resourceAccessor;
            _isRunningAsStandalone = isRunningAsStandalone;
        }

        /// <summary>
        /// Creates the config folder if needed as a side effect, so reads and writes can rely on it
        /// existing; the result is the folder plus the fixed file name.
        /// </summary>
        private string GetIncludeLocsPath()
        {
            string locationDataFilePath = GetConfigPath();

            if (false == Directory.Exists(locationDataFilePath))
            {
                Directory.CreateDirectory(locationDataFilePath);
            }

            locationDataFilePath = locationDataFilePath + "include_locations_cfg.txt";
            return locationDataFilePath;
        }

        private string GetConfigPath()
        {
            String localDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Both variants end with a backslash, which GetIncludeLocsPath relies on when it
            // appends the file name directly.
            string appTitleString = _isRunningAsStandalone ? qsStandaloneTitleString + "\\" : fseTitleString + "\\Quick Scan Utility\\";
            return localDir + "\\Valmeria\\" + appTitleString;
        }

        public void GetIncludedLocations(IStructuredMessage locsData)
        {
            String locationFilePath = GetIncludeLocsPath();

            if (false == File.Exists(locationFilePath))
            {
                // default to empty
                return;
            }

            // Only JSON read or mapping errors count as a corrupt file; any other exception, such
            // as an I/O failure, propagates to the caller unchanged.
            try
            {
                using (UnicodeTextFileReader reader = new UnicodeTextFileReader(locationFilePath))
                {
                    locsData.FromString(reader.Read());
                }
            }
            catch (JsonReaderException jsonEx)
            {
                RemoveCorruptConfigFile(jsonEx.ToString());
            }
            catch (JsonSerializationException jsonSerEx)
            {
                RemoveCorruptConfigFile(jsonSerEx.ToString());
            }
            catch (Exception )
            {
                throw;
            }
        }

        public void SetIncludedLocations(List<PersistedLocation> locs)
        {
            // Each call replaces the stored message with one built from the given list and writes
            // its serialized form to the config file.
            PersistLocations locations = new PersistLocations(locs);
            _includedLocs = new StructuredMessage<PersistLocations>(locations);

            using (UnicodeTextFileWriter txtWriter = new UnicodeTextFileWriter(GetIncludeLocsPath()))
            {
                txtWriter.Write(_includedLocs.GenerateMessage(""));
            }
        }

        public void GetExcludedLocations(IStructuredMessage settingsData)
        {
            // Excluded paths are not supported by Quick Scan Utility
        }

        public void SetExcludedLocations(List<PersistedLocation> locs)
        {
            // Excluded paths are not supported by Quick Scan Utility
        }

        public List<Location> GetIncludedLocations()
        {
            return null;
        }

        public List<Location> GetExcludedLocations()
        {
            return null;
        }
        
        /// <summary>
        /// Shows a non-fatal message naming the file path, with the exception text as detail, then
        /// deletes the file, so the next read takes the no-file path and leaves the message
        /// unfilled.
        /// </summary>
        private void RemoveCorruptConfigFile(string exceptionMsg)
        {
            ExceptionMessageDisplay.LogAndShowNonFatalExceptionMessage(String.Format(Resources.LocationsConfigFileCorrupt, GetIncludeLocsPath()), exceptionMsg, _resourceAccessor);
            File.Delete(GetIncludeLocsPath());
        }
    }
}
