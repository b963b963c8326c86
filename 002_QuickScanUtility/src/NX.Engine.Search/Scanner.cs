/*
 * Runs a quick scan on a background worker's thread. RunScanOnLocations walks each location's
 * folder tree depth first with a stack. CountFile adds each file's size to the total, and also
 * either to the unsupported counters or to the supported and per-type counters along with an
 * estimated reclaimable size; the result comes back as a ScanStateCounters. Pause, Continue and
 * Stop steer the walk through _notPaused and two volatile flags, which are checked before each
 * file. ReportState is shared by the timer thread and those calls, and it sends progress under
 * _reportLock until _finished is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using QuickScanUtility;
using SharedCS;
using SharedCS.Counters;

namespace NX.Engine.Search
{
    /// <summary>
    /// Walks the chosen folders on the background worker's thread, counting every file by its
    /// type with an estimate of the space it could give back. The state and the number of files
    /// found so far are reported every half second while the scan runs, and at each pause and
    /// continue.
    /// </summary>
    internal class Scanner : IScanner
    {
        /// <summary>
        /// The estimate: the share of a supported file's size that it could give back.
        /// </summary>
        private static readonly Dictionary<SupportedFileType.Type, double> ReclaimableRatio = new Dictionary<SupportedFileType.Type, double>
        {
            { SupportedFileType.Type.PowerPoint, 0.5 },
            { SupportedFileType.Type.Word, 0.3 },
            { SupportedFileType.Type.Excel, 0.25 },
            { SupportedFileType.Type.PDF, 0.4 },
            { SupportedFileType.Type.JPEG, 0.5 },
            { SupportedFileType.Type.ZIP, 0.2 },
            { SupportedFileType.Type.TIFF, 0.6 },
        };

        /// <summary>
        /// Used as both the timer's first delay and its period, so the first timed report comes
        /// half a second after the start and then one follows every half second.
        /// </summary>
        private const int ProgressIntervalMilliseconds = 500;

        /// <summary>
        /// Receives every progress report through ReportProgress.
        /// </summary>
        private readonly BackgroundWorker _worker;
        /// <summary>
        /// Signalled while the scan may go on. It is created set, reset by Pause, and set again by
        /// Continue and by Stop, so a stop also wakes a paused scan and lets it end.
        /// </summary>
        private readonly ManualResetEvent _notPaused = new ManualResetEvent(true);
        /// <summary>
        /// Guards _finished and each ReportProgress call, so reports from the timer thread, from
        /// the pause calls and from the end of the scan don't interleave.
        /// </summary>
        private readonly object _reportLock = new object();
        /// <summary>
        /// Created anew by each RunScanOnLocations and returned as its result.
        /// </summary>
        private ScanStateCounters _counters;
        /// <summary>
        /// Read by the timer callback, which skips its RUNNING report while this is true.
        /// </summary>
        private volatile bool _paused;
        /// <summary>
        /// Set by Stop; the walk tests it before each file.
        /// </summary>
        private volatile bool _stopRequested;
        /// <summary>
        /// Once true, ReportState sends nothing more; it is set only under _reportLock.
        /// </summary>
        private bool _finished;

        public Scanner(BackgroundWorker worker)
        {
            _worker = worker;
        }

        /// <summary>
        /// e.Argument is the list of locations. A stop ends the scan as Aborted; an exception ends
        /// it as ErrorEnc with the exception's message.
        /// </summary>
        public ScanStateCounters RunScanOnLocations(DoWorkEventArgs e)
        {
            // The caller must pass a List<Location>. The cast sits outside the try, so if it fails
            // the exception leaves this method rather than becoming ErrorEnc.
            List<Location> locations = (List<Location>)e.Argument;
            _counters = new ScanStateCounters(locations);
            _counters.StartTime = DateTime.Now;
            // Completed is the default outcome; a stop or an exception overwrites it below.
            _counters.Status = ReportStatus.Completed;
            // An immediate RUNNING report, sent before the timer's first tick half a second later.
            ReportState(ScanStateEnum.RUNNING);

            // This System.Threading.Timer fires on a thread-pool thread, and disposing it at the
            // end of the using stops further ticks. The callback skips its report while paused, so
            // the PAUSED state sent by Pause is not overwritten.
            using (new Timer(state => { if (!_paused) ReportState(ScanStateEnum.RUNNING); }, null, ProgressIntervalMilliseconds, ProgressIntervalMilliseconds))
            {
                try
                {
                    foreach (Location location in locations)
                    {
                        // After a stop, ScanFolderTree returns at the first file it meets, so each
                        // remaining location ends quickly.
                        ScanFolderTree(location.Path);
                    }
                    // Tested only after the loop. A stop during the last location still yields
                    // Aborted, while an exception takes precedence over a stop.
                    if (_stopRequested)
                    {
                        _counters.Status = ReportStatus.Aborted;
                    }
                }
                catch (Exception ex)
                {
                    // Counts gathered before the exception stay in the returned result.
                    _counters.Status = ReportStatus.ErrorEnc;
                    _counters.ErrorMsg = ex.Message;
                }

                // No progress may be reported once the result is on its way to the window.
                lock (_reportLock)
                {
                    // A timer callback already past its paused check waits here on the lock and
                    // then sees _finished, so it sends nothing after this point.
                    _finished = true;
                }
            }
            // EndTime minus StartTime covers the whole walk, including any time spent blocked
            // while paused.
            _counters.EndTime = DateTime.Now;
            return _counters;
        }

        public void Stop()
        {
            // The flag is set before the event, so the woken scan thread sees it on its check
            // after WaitOne and returns.
            _stopRequested = true;
            _notPaused.Set();
        }

        public bool IsPaused()
        {
            return _paused;
        }

        public void Continue()
        {
            // Cleared before the event is set and before the RUNNING report is sent, so a timer
            // tick after this point also reports RUNNING.
            _paused = false;
            _notPaused.Set();
            ReportState(ScanStateEnum.RUNNING);
        }

        public void Pause()
        {
            // Set first so the timer stops sending RUNNING; the scan thread finishes the file it
            // is on and then blocks at the next file's WaitOne.
            _paused = true;
            _notPaused.Reset();
            ReportState(ScanStateEnum.PAUSED);
        }

        /// <summary>
        /// Folders that can't be read are listed as inaccessible; links to folders are not
        /// followed.
        /// </summary>
        private void ScanFolderTree(string root)
        {
            var folders = new Stack<string>();
            // Depth first with an explicit stack, so subfolders are popped in the reverse of their
            // listed order.
            folders.Push(root);
            while (0 < folders.Count)
            {
                string folder = folders.Pop();
                string[] files;
                string[] subFolders;
                try
                {
                    // Both listings happen before any counting, so a folder where either call
                    // fails is listed as inaccessible with none of its files counted.
                    files = Directory.GetFiles(folder);
                    subFolders = Directory.GetDirectories(folder);
                }
                catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                {
                    // Only UnauthorizedAccessException and IOException are caught here; any other
                    // exception ends the whole scan as ErrorEnc.
                    _counters.InaccessibleFolders.Add(folder);
                    continue;
                }

                foreach (string file in files)
                {
                    // Blocks while paused. The stop test after it lets a Stop during a pause end
                    // the scan without counting another file.
                    _notPaused.WaitOne();
                    if (_stopRequested)
                    {
                        return;
                    }
                    CountFile(file);
                }
                foreach (string subFolder in subFolders)
                {
                    // Reparse points such as symbolic links and junctions are not pushed. An
                    // exception from GetAttributes is not caught in this method, so it ends the
                    // scan as ErrorEnc.
                    if ((File.GetAttributes(subFolder) & FileAttributes.ReparsePoint) == 0)
                    {
                        folders.Push(subFolder);
                    }
                }
            }
        }

        private void CountFile(string path)
        {
            var info = new FileInfo(path);
            if (!info.Exists)
            {
                // A link whose target is gone.
                return;
            }
            ulong size = (ulong)info.Length;
            // Every existing file counts toward the total with nothing reclaimable; the supported
            // and per-type counters below carry the estimate.
            _counters.TotalCount.Add(size, 0);

            SupportedFileType.Type type = SupportedFileType.FromPath(path);
            if (SupportedFileType.Type.Unknown == type)
            {
                _counters.UnsupportedCount.Add(size, 0);
                // Recorded under its canonical extension and size, with nothing reclaimable.
                _counters.AddUnOptimizableFile(SupportedFileType.GetCanonicalExtension(path), size);
            }
            else
            {
                // The double product is truncated toward zero: a 1001-byte Word file gives 1001 ×
                // 0.3 = 300.3, counted as 300 reclaimable bytes. Every type reaching this line
                // needs an entry in ReclaimableRatio, or the lookup throws.
                ulong reclaimed = (ulong)(size * ReclaimableRatio[type]);
                _counters.SupportedCount.Add(size, reclaimed);
                // The same amounts go both to the supported total and to the file's own type.
                CounterFor(type).Add(size, reclaimed);
            }
        }

        private TypeCounter CounterFor(SupportedFileType.Type type)
        {
            switch (type)
            {
                case SupportedFileType.Type.PowerPoint: return _counters.PowerPointCount;
                case SupportedFileType.Type.Word: return _counters.WordCount;
                case SupportedFileType.Type.Excel: return _counters.ExcelCount;
                case SupportedFileType.Type.PDF: return _counters.PDFCount;
                case SupportedFileType.Type.JPEG: return _counters.JPEGCount;
                case SupportedFileType.Type.ZIP: return _counters.ZipCount;
                // TIFF falls to the default branch, as does any type not listed above.
                default: return _counters.TIFFCount;
            }
        }

        private void ReportState(ScanStateEnum state)
        {
            lock (_reportLock)
            {
                // Checked inside the lock so that a report and the end of the scan can't cross.
                if (!_finished)
                {
                    var scanState = new ScanState();
                    // The percentage passed is always 0; only the state and the file count carry
                    // information.
                    scanState._state = state;
                    scanState._numFilesFound = _counters.TotalCount.TotalFileCount;
                    _worker.ReportProgress(0, scanState);
                }
            }
        }
    }
}
