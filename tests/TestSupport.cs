/*
 * Test helpers that act on a real, running instance of the program from inside the test thread.
 * DriveModal works with a modal window by letting a timer act on it while the call that shows it
 * blocks. PumpUntil does the same for work that ends on a background thread. Call and Field use
 * reflection to reach private handlers, fields and static members of Program. SavedFilesSetAside
 * and JoinedProgram set up the config folder the program reads and writes, and restore it when
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuickScanUtility.Tests
{
    /// <summary>
    /// Drives the program's modal windows, reaches the private parts of the joined program, and
    /// keeps its saved files (locations list, reports) as they were before a test.
    /// </summary>
    internal static class TestSupport
    {
        /// <summary>
        /// Runs open(), which shows a modal window of type T, runs act on that window once it is
        /// visible and then closes it if act did not.
        /// </summary>
        public static void DriveModal<T>(Action open, Action<T> act) where T : Form
        {
            bool shown = false;
            Exception failure = null;
            // A WinForms timer ticks only while messages are being pumped. Here that is the modal
            // loop inside open(), so act runs while the window is up, on the UI thread.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // The shown guard makes act run once even if a queued tick arrives after the timer
                // is stopped.
                if (null == form || shown)
                {
                    return;
                }
                shown = true;
                timer.Stop();
                try
                {
                    act(form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                // Closing the window ends its modal loop, so open() returns even when act leaves
                // it open.
                if (!form.IsDisposed && form.Visible)
                {
                    form.Close();
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (null != failure)
            {
                throw new Exception("Checking " + typeof(T).Name + " failed", failure);
            }
            // If open() returns without a matching visible window ever appearing, including when
            // it did not block at all, the test fails here.
            Assert.True(shown, typeof(T).Name + " was not shown");
        }

        public static object Call(object target, string method, params object[] args)
        {
            // A Type target means a static member, which is invoked with no instance. Among
            // overloads, the first method with the given name and argument count is used.
            Type type = target as Type ?? target.GetType();
            MethodInfo info = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return info.Invoke(target is Type ? null : target, args);
        }

        public static T Field<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            FieldInfo info = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)info.GetValue(target is Type ? null : target);
        }

        public static T Control<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls. The name must match exactly one control, otherwise
            // Single throws.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string buttonName)
        {
            Control<Button>(parent, buttonName).PerformClick();
        }

        public static void ClickText(Control parent, string text)
        {
            // Looks only at direct child buttons of parent, and exactly one of them must carry the
            // text.
            parent.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Runs the message loop until done() holds, for at most the given seconds.
        /// </summary>
        public static void PumpUntil(Func<bool> done, int seconds = 30)
        {
            // Pumps messages about every 20 ms so background-worker completion and progress events
            // reach the UI thread, then fails if done() is still false after the time limit.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        public static string NewFolder(params string[] files)
        {
            string folder = Path.Combine(Path.GetTempPath(), "qsu-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in files)
            {
                string path = Path.Combine(folder, file);
                // Names may hold sub-folders, such as sub/b.DOCX. Every file gets 1000 zero bytes,
                // which the scan tests rely on for their totals.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, new byte[1000]);
            }
            return folder;
        }
    }

    /// <summary>
    /// Sets the program's saved files (locations list, reports) aside for a test and puts them
    /// back when disposed.
    /// </summary>
    internal class SavedFilesSetAside : IDisposable
    {
        private readonly string _backup;

        public SavedFilesSetAside(string locationsFileText = null)
        {
            // Asks the program itself where it keeps the locations file, so the config folder is
            // the one the program really uses.
            var persist = new Model.PersistQSLocations(new ResourceAccessor(), true);
            // The program writes its paths with backslashes (MONO_IOMAP maps them).
            string locationsFile = ((string)TestSupport.Call(persist, "GetIncludeLocsPath")).Replace('\\', '/');
            ConfigFolder = Path.GetDirectoryName(locationsFile);
            _backup = ConfigFolder + ".test-backup";
            // The user's config is moved aside only if no backup exists yet, so a backup left by
            // an interrupted run is not overwritten. Any config still present is then removed to
            // give an empty folder.
            if (Directory.Exists(ConfigFolder) && !Directory.Exists(_backup))
            {
                Directory.Move(ConfigFolder, _backup);
            }
            if (Directory.Exists(ConfigFolder))
            {
                Directory.Delete(ConfigFolder, true);
            }
            // Creating the Reports folder also recreates the config folder above it.
            Directory.CreateDirectory(ReportsFolder);
            if (null != locationsFileText)
            {
                // The locations file is written in UTF-16.
                File.WriteAllText(LocationsFile, locationsFileText, System.Text.Encoding.Unicode);
            }
        }

        public string ConfigFolder { get; private set; }

        public string LocationsFile
        {
            get { return Path.Combine(ConfigFolder, "include_locations_cfg.txt"); }
        }

        public string ReportsFolder
        {
            get { return Path.Combine(ConfigFolder, "Reports"); }
        }

        public static string LocationsJson(params string[] paths)
        {
            // Builds the locations file text, with one entry per path in the order given.
            return "{\"Body\":{\"Locations\":[" + string.Join(",", paths.Select(p => "{\"Path\":\"" + p + "\",\"FolderType\":2}")) + "]}}";
        }

        public virtual void Dispose()
        {
            // The test's config is removed and the set-aside one is moved back. With no backup,
            // the folder simply no longer exists afterwards.
            Directory.Delete(ConfigFolder, true);
            if (Directory.Exists(_backup))
            {
                Directory.Move(_backup, ConfigFolder);
            }
        }
    }

    /// <summary>
    /// The program joined as Program joins it, with its main window shown, over saved files the
    /// test sets up.
    /// </summary>
    internal sealed class JoinedProgram : SavedFilesSetAside
    {
        public JoinedProgram(string locationsFileText = null) : base(locationsFileText)
        {
            // Runs Program's two private start-up steps in this order, then takes the main window
            // they created from Program's static field.
            TestSupport.Call(typeof(Program), "InitializePrerequisites");
            TestSupport.Call(typeof(Program), "InitializeMVPComponents");
            MainDlg = TestSupport.Field<QSMainDlg>(typeof(Program), "qsMainDlg");
            MainDlg.Show();
            // Processes pending messages so the window finishes showing before the test uses it.
            Application.DoEvents();
        }

        public QSMainDlg MainDlg { get; private set; }

        public SharedCS.Locations.Model.LocationsModel Locations
        {
            // Read from Program's static field each time, so it follows the model the program is
            // using now.
            get { return TestSupport.Field<SharedCS.Locations.Model.LocationsModel>(typeof(Program), "locsModel"); }
        }

        public List<string> LocationPaths
        {
            get { return Locations.CachedLocations.Select(l => l.Path).ToList(); }
        }

        public override void Dispose()
        {
            // The window is closed before the base class deletes the config folder it may still be
            // using.
            MainDlg.Hide();
            MainDlg.Dispose();
            base.Dispose();
        }
    }
}
