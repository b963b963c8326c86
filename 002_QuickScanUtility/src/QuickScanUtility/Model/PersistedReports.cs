/*
 * Stores Quick Scan results as XML report files in a reports folder under common application data,
 * and lists, reads and deletes them for the report viewer. When a scan finishes,
 * OnReportReadyForWriting names a file after the current local time, writes the report from the
 * scan counters and raises a ready flag. Callers poll that flag with ReportCompleteFlag and clear
 * it with ResetReportCompleteFlag. Reports are passed around by bare file name, which GetReportXML
 * and DeleteReports join back onto the folder path, and the folder layout depends on whether the
 * utility runs standalone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;
using FileServerFrontEnd;
using QuickScanUtility.Properties;
using SharedCS;
using SharedCS.Counters;
using SharedCS.Report.MVPs.Model;
using QuickScanUtility.XMLReport;

namespace QuickScanUtility.Model
{
    public class PersistedReports : IDetailedScanReports, IReportComplete
    {
        /// <summary>
        /// Set only after a report has been written without an exception; cleared only by
        /// ResetReportCompleteFlag.
        /// </summary>
        private bool _isReportReady;
        /// <summary>
        /// Cap on the number of unoptimizable file types listed one by one in the skipped files
        /// section; the remaining types are folded into a single row.
        /// </summary>
        private const int MaxNumberSkippedToDisplay = 15;
        private IResourceAccessor _resourceAccessor;
        private bool _isRunningAsStandalone;

        #region IDetailedScanReports implementation

        /// <summary>
        /// Marks every report handled here as a Quick Scan report.
        /// </summary>
        public ReportViewer.ReportType ReportType
        {
            get
            {
                return ReportViewer.ReportType.QuickScan;
            }
        }

        private readonly string fseTitleString = "NXPowerLite for File Servers v10";
        private readonly string qsStandaloneTitleString = "NXPowerLite Quick Scan";

        public PersistedReports(IResourceAccessor resourceAccessor, bool isRunningAsStandalone)
        {
            _resourceAccessor = resourceAccessor;
            _isRunningAsStandalone = isRunningAsStandalone;
        }

        /// <summary>
        /// Returns an empty list when the folder does not exist yet, since the folder is only
        /// created on the first report write.
        /// </summary>
        public List<String> GetReportsList()
        {
            List<String> fileNames = new List<string>();

            String path = GetReportsDirectoryPath();

            if (!Directory.Exists(path))
                return fileNames; // nothing to return

            // Get list of all files ending *qs.xml
            DirectoryInfo dInfo = new DirectoryInfo(path);
            foreach (FileInfo foundReport in dInfo.GetFiles("*qs.xml"))
            {
                fileNames.Add(foundReport.Name);
            }

            // Names start with a fixed-width timestamp, most significant field first, so sorting
            // then reversing puts the newest report first.
            fileNames.Sort();
            fileNames.Reverse();

            return fileNames;
        }

        public string GetReportXML(string filename)
        {
            // Expects a bare name as returned by GetReportsList; the folder path has no trailing
            // separator, so one is inserted here.
            return File.ReadAllText(GetReportsDirectoryPath() + "\\" + filename);
        }

        public TextReader GetOptimizeLiveReportXML()
        {
            // N/A
            return null;
        }

        public void DeleteReports(List<String> reportsToDelete)
        {
            String rootPath = GetReportsDirectoryPath();

            // Names whose files are already gone are skipped silently; a failed delete is logged
            // and shown, and the loop goes on with the remaining names.
            foreach (String fileName in reportsToDelete)
            {
                String path = rootPath + "\\" + fileName;

                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMessageDisplay.LogAndShowNonFatalExceptionMessage(_resourceAccessor.FailedToDeleteReport, ex.ToString(), _resourceAccessor);
                    }
                }
            }
        }

        private String GetReportsDirectoryPath()
        {
            String localDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Unlike the locations config path, this path has no trailing backslash, and every
            // caller adds one itself.
            string appTitleString = _isRunningAsStandalone ? qsStandaloneTitleString + "\\Reports" : fseTitleString + "\\Quick Scan Utility\\Reports";
            return localDir + "\\Valmeria\\" + appTitleString;
        }

        /// <summary>
        /// Formats the executing assembly's file version as major.minor.build; for example, parts
        /// 10, 2 and 5 give "10.2.5". Any failure yields an empty string, so report writing carries
        /// on.
        /// </summary>
        private string quickScanVersion()
        {
            try
            {
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                return String.Format("{0}.{1}.{2}", versionInfo.FileMajorPart, versionInfo.FileMinorPart, versionInfo.FileBuildPart);
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        #endregion

        #region IReportComplete implementation
        /// <summary>
        /// The name is the local time as yyyyMMddHHmmss followed by qs.xml, which matches the
        /// *qs.xml filter in GetReportsList. The folder is created on demand, and if GenerateReport
        /// throws, the ready flag keeps its previous value.
        /// </summary>
        public void OnReportReadyForWriting(ScanStateCounters scanStateCounters)
        {
            DateTime date = DateTime.Now;

            String fileName = date.ToString("yyyyMMddHHmmss");

            fileName += "qs.xml";

            String fileGenerationPath = @"";

            fileGenerationPath = GetReportsDirectoryPath();
            if (!Directory.Exists(fileGenerationPath))
            {
                Directory.CreateDirectory(fileGenerationPath);
            }

            fileGenerationPath = fileGenerationPath + @"\";

            fileGenerationPath += fileName;

            GenerateReport(fileGenerationPath, scanStateCounters);

            _isReportReady = true;
        }

        /// <summary>
        /// Writes one DetailedScan root element whose children come in a fixed order: schema,
        /// miscellaneous info, start and end time, supported and unsupported data overviews, the
        /// overall before, after and reclaimed totals, a per-type breakdown, skipped file types,
        /// included folders and, only when there are any, inaccessible folders. Every size is
        /// converted with NumericUtils.convertByteToMBString before it is written.
        /// </summary>
        private void GenerateReport(string reportPath, ScanStateCounters counters)
        {

            try
            {
                // Write the file out 
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                writerSettings.ConformanceLevel = ConformanceLevel.Auto;
                writerSettings.Indent = true;
                // CloseOutput makes disposing the writer also close the file stream it opened on
                // reportPath.
                writerSettings.CloseOutput = true;

                using (XmlWriter writer = XmlWriter.Create(reportPath, writerSettings))
                {
                    writer.WriteStartDocument();

                    writer.WriteStartElement("DetailedScan");

                    // Schema
                    Schema schema = new Schema();
                    schema.ToXML(writer);

                    // Stays null for any status other than completed, aborted or error, and is
                    // passed to Misc as null.
                    string status = null;
                    // Filename and Version
                    if (counters.Status == ReportStatus.Completed)
                    {
                        status = "StatusCompleted";
                    }
                    else if (ReportStatus.Aborted == counters.Status)
                    {
                        status = "StatusAborted";
                    }
                    else if (ReportStatus.Error == counters.Status)
                    {
                        status = "StatusError";
                    }

                    // The count written covers supported files only.
                    string totalCount = (counters.SupportedCount.TotalFileCount).ToString();

                    Misc misc = new Misc(status, totalCount, quickScanVersion());
                    misc.ToXML(writer);

                    // Start and End time
                    Time time = new Time(counters.StartTime, counters.EndTime);
                    time.ToXML(writer);

                    // Total amount of files
                        // Supported
                    String supported = NumericUtils.convertByteToMBString(counters.SupportedCount.TotalFileSize);
                    // Each overview records only a total size, as a megabyte string.
                    DataOverview data = new DataOverview("DataOverviewSupportedFiles", supported);
                    data.ToXML(writer);
                        // Unsupported
                    ulong unsupportedFileSize = counters.UnsupportedCount.TotalFileSize;
                    String unsupported = NumericUtils.convertByteToMBString(counters.UnsupportedCount.TotalFileSize);
                    data = new DataOverview("DataOverviewUnsupportedFiles", unsupported);
                    data.ToXML(writer);

                    // Sizes for breakdown
                    ulong powerpointBefore = (counters.PowerPointCount).TotalFileSize;
                    // After is the type's total size minus its reclaimable bytes; for example,
                    // 1000 bytes with 300 reclaimable gives before 1000, after 700 and reclaimed
                    // 300. The same three values are computed for each of the eight optimizable
                    // types.
                    ulong powerpointAfter = (counters.PowerPointCount).TotalFileSize - counters.PowerPointCount.Reclaimed;
                    ulong powerpointReclaimed = counters.PowerPointCount.Reclaimed;

                    ulong wordBefore = (counters.WordCount).TotalFileSize;
                    ulong wordAfter = (counters.WordCount).TotalFileSize - counters.WordCount.Reclaimed;
                    ulong wordReclaimed = counters.WordCount.Reclaimed;

                    ulong excelBefore = (counters.ExcelCount).TotalFileSize;
                    ulong excelAfter = (counters.ExcelCount).TotalFileSize - counters.ExcelCount.Reclaimed;
                    ulong excelReclaimed = counters.ExcelCount.Reclaimed;

                    ulong pdfBefore = (counters.PDFCount).TotalFileSize;
                    ulong pdfAfter = (counters.PDFCount).TotalFileSize - counters.PDFCount.Reclaimed;
                    ulong pdfReclaimed = counters.PDFCount.Reclaimed;
                    
                    ulong jpegBefore = (counters.JPEGCount).TotalFileSize;
                    ulong jpegAfter = (counters.JPEGCount).TotalFileSize - counters.JPEGCount.Reclaimed;
                    ulong jpegReclaimed = counters.JPEGCount.Reclaimed;
                    
                    ulong zipBefore = (counters.ZipCount).TotalFileSize;
                    ulong zipAfter = (counters.ZipCount).TotalFileSize - counters.ZipCount.Reclaimed;
                    ulong zipReclaimed = counters.ZipCount.Reclaimed;

                    ulong tiffBefore = counters.TIFFCount.TotalFileSize;
                    ulong tiffAfter = counters.TIFFCount.TotalFileSize - counters.TIFFCount.Reclaimed;
                    ulong tiffReclaimed = counters.TIFFCount.Reclaimed;

                    ulong pngBefore = counters.PNGCount.TotalFileSize;
                    ulong pngAfter = counters.PNGCount.TotalFileSize - counters.PNGCount.Reclaimed;
                    ulong pngReclaimed = counters.PNGCount.Reclaimed;

                    // Unsupported file size is added unchanged to both the before and after totals
                    // and left out of the reclaimed total. It raises both figures equally, so
                    // before minus after still equals the reclaimed total.
                    ulong total = powerpointBefore + wordBefore + excelBefore + pdfBefore + jpegBefore + zipBefore + tiffBefore + pngBefore + unsupportedFileSize;
                    ulong afterTotal = powerpointAfter + wordAfter + excelAfter + pdfAfter + jpegAfter + zipAfter + tiffAfter + pngAfter + unsupportedFileSize;
                    ulong reclaimedTotal = powerpointReclaimed + wordReclaimed + excelReclaimed + pdfReclaimed + jpegReclaimed + zipReclaimed + tiffReclaimed + pngReclaimed;

                    String displayTotal = NumericUtils.convertByteToMBString(total);
                    String displayAfterTotal = NumericUtils.convertByteToMBString(afterTotal);
                    String displayReclaimed = NumericUtils.convertByteToMBString(reclaimedTotal);

                    (new Before("BeforeName", displayTotal)).ToXML(writer);
                    (new After("AfterName", displayAfterTotal)).ToXML(writer);
                    (new Reclaimed("ReclaimedName", displayReclaimed)).ToXML(writer);

                    // Breakdown elements appear in the file in the order PDF, PPT, DOC, XLS, JPG,
                    // TIF, PNG, ZIP, which differs from the order the sizes were computed in.
                    OptimizableBreakDown breakdown = new OptimizableBreakDown("PDF", NumericUtils.convertByteToMBString(pdfBefore), NumericUtils.convertByteToMBString(pdfAfter), NumericUtils.convertByteToMBString(pdfReclaimed));
                    breakdown.ToXML(writer);
                    breakdown = new OptimizableBreakDown("PPT", NumericUtils.convertByteToMBString(powerpointBefore), NumericUtils.convertByteToMBString(powerpointAfter), NumericUtils.convertByteToMBString(powerpointReclaimed));
                    breakdown.ToXML(writer);
                    breakdown = new OptimizableBreakDown("DOC", NumericUtils.convertByteToMBString(wordBefore), NumericUtils.convertByteToMBString(wordAfter), NumericUtils.convertByteToMBString(wordReclaimed));
                    breakdown.ToXML(writer);
                    breakdown = new OptimizableBreakDown("XLS", NumericUtils.convertByteToMBString(excelBefore), NumericUtils.convertByteToMBString(excelAfter), NumericUtils.convertByteToMBString(excelReclaimed));
                    breakdown.ToXML(writer);
                    breakdown = new OptimizableBreakDown("JPG", NumericUtils.convertByteToMBString(jpegBefore), NumericUtils.convertByteToMBString(jpegAfter), NumericUtils.convertByteToMBString(jpegReclaimed));
                    breakdown.ToXML(writer);
                    breakdown = new OptimizableBreakDown("TIF", NumericUtils.convertByteToMBString(tiffBefore), NumericUtils.convertByteToMBString(tiffAfter), NumericUtils.convertByteToMBString(tiffReclaimed));
                    breakdown.ToXML(writer);
                    breakdown = new OptimizableBreakDown("PNG", NumericUtils.convertByteToMBString(pngBefore), NumericUtils.convertByteToMBString(pngAfter), NumericUtils.convertByteToMBString(pngReclaimed));
                    breakdown.ToXML(writer);
                    breakdown = new OptimizableBreakDown("ZIP", NumericUtils.convertByteToMBString(zipBefore), NumericUtils.convertByteToMBString(zipAfter), NumericUtils.convertByteToMBString(zipReclaimed));
                    breakdown.ToXML(writer);

                    // Unsupported / Skipped Files
                    IList<ITypeCounter> unOptimizableTypes = counters.UnOptimizableTypes;
                    // Types are taken in the order the counters supply them, so that order decides
                    // which types get their own row.
                    SkippedFilesUnsupported notSupported = new SkippedFilesUnsupported();
                    BuildSkippedFilesUnsupported(notSupported, unOptimizableTypes);
                    notSupported.ToXML(writer);

                    // Included Folders
                    List<SharedCS.Location> locs = counters.Locations;

                    // One folder entry per scanned location path, in the order the counters hold
                    // them.
                    IncludeFolders includedFolders = new IncludeFolders();
                    foreach (SharedCS.Location loc in locs)
                    {
                        includedFolders.AddFolderPath(loc.Path);
                    }

                    includedFolders.ToXML(writer);

                    List<String> inaccessibleFolders = counters.InaccessibleFolders;
                    // The inaccessible folders element is left out entirely when the list is
                    // empty, whereas included folders are written even with no locations.
                    if (0 < inaccessibleFolders.Count)
                    {
                        InaccessibleFolders folders = new InaccessibleFolders();

                        foreach(String inaccessibleFolder in inaccessibleFolders)
                        {
                            folders.AddFolderPath(inaccessibleFolder);
                        }

                        folders.ToXML(writer);
                    }

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Lists at most MaxNumberSkippedToDisplay types individually and sums the sizes of the
        /// rest into one FileTypeOther row, added only if that sum is above zero. For example, 20
        /// types give 15 named rows plus one row for the other five, while 15 or fewer types give
        /// no extra row. An empty list adds nothing.
        /// </summary>
        private void BuildSkippedFilesUnsupported(SkippedFilesUnsupported notSupported, IList<ITypeCounter> unOptimizableTypes)
        {
            int displayableEntries = unOptimizableTypes.Count;

            if (0 < displayableEntries)
            {
                if (displayableEntries > MaxNumberSkippedToDisplay)
                {
                    displayableEntries = MaxNumberSkippedToDisplay;
                }

                int i = 0;
                // i is declared outside the loop so the second loop resumes at the first type not
                // listed individually.
                for (; i < displayableEntries; i++)
                {
                    String size = NumericUtils.convertByteToMBString(unOptimizableTypes[i].TotalFileSize);
                    String name = unOptimizableTypes[i].TypeName;
                    notSupported.AddUnsupportedFile(name, size, "0");
                }

                long totalCountAccumulator = 0;
                ulong totalSizeAccumulator = 0;
                for (; i < unOptimizableTypes.Count; i++)
                {
                    totalCountAccumulator += unOptimizableTypes[i].TotalFileCount;
                    totalSizeAccumulator += unOptimizableTypes[i].TotalFileSize;
                }

                if (0 < totalSizeAccumulator)
                {
                    String name = "FileTypeOther";
                    String size = NumericUtils.convertByteToMBString(totalSizeAccumulator);
                    notSupported.AddUnsupportedFile(name, size, "0");
                }
            }
        }
        #endregion

        #region IReportComplete implementation

        /// <summary>
        /// Lets callers poll whether a report has been written since the last reset.
        /// </summary>
        public bool ReportCompleteFlag()
        {
            return _isReportReady;
        }

        public void ResetReportCompleteFlag()
        {
            _isReportReady = false;
        }

        #endregion

        /// <summary>
        /// Hands the mapping from report file names to display names to the shared mapper.
        /// </summary>
        public Dictionary<string, string> GenerateUserFriendlyReportNames(List<string> names)
        {
            return SharedCS.ReportFileToVisibleNameMapper.GenerateUserFriendlyReportNames(names);
        }
    }
}
