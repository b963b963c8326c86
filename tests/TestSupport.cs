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
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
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
            Assert.True(shown, typeof(T).Name + " was not shown");
        }

        public static object Call(object target, string method, params object[] args)
        {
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
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string buttonName)
        {
            Control<Button>(parent, buttonName).PerformClick();
        }

        public static string NewFolder(params string[] files)
        {
            string folder = Path.Combine(Path.GetTempPath(), "qsu-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in files)
            {
                string path = Path.Combine(folder, file);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, new byte[1000]);
            }
            return folder;
        }
    }

    /// <summary>
    /// The program joined as Program joins it, over saved files that the test sets up; the files
    /// that were there before are put back when it is disposed.
    /// </summary>
    internal sealed class JoinedProgram : IDisposable
    {
        private readonly string _configFolder;
        private readonly string _backup;

        public JoinedProgram(string locationsFileText = null)
        {
            var persist = new Model.PersistQSLocations(new ResourceAccessor(), true);
            // The program writes its paths with backslashes (MONO_IOMAP maps them).
            string locationsFile = ((string)TestSupport.Call(persist, "GetIncludeLocsPath")).Replace('\\', '/');
            _configFolder = Path.GetDirectoryName(locationsFile);
            _backup = _configFolder + ".test-backup";
            if (Directory.Exists(_configFolder) && !Directory.Exists(_backup))
            {
                Directory.Move(_configFolder, _backup);
            }
            if (Directory.Exists(_configFolder))
            {
                Directory.Delete(_configFolder, true);
            }
            Directory.CreateDirectory(_configFolder);
            if (null != locationsFileText)
            {
                File.WriteAllText(locationsFile, locationsFileText, System.Text.Encoding.Unicode);
            }

            TestSupport.Call(typeof(Program), "InitializePrerequisites");
            TestSupport.Call(typeof(Program), "InitializeMVPComponents");
            MainDlg = TestSupport.Field<QSMainDlg>(typeof(Program), "qsMainDlg");
            MainDlg.Show();
            Application.DoEvents();
        }

        public QSMainDlg MainDlg { get; private set; }

        public string LocationsFile
        {
            get { return Path.Combine(_configFolder, "include_locations_cfg.txt"); }
        }

        public string ReportsFolder
        {
            get { return Path.Combine(_configFolder, "Reports"); }
        }

        public SharedCS.Locations.Model.LocationsModel Locations
        {
            get { return TestSupport.Field<SharedCS.Locations.Model.LocationsModel>(typeof(Program), "locsModel"); }
        }

        public List<string> LocationPaths
        {
            get { return Locations.CachedLocations.Select(l => l.Path).ToList(); }
        }

        public void Dispose()
        {
            MainDlg.Hide();
            MainDlg.Dispose();
            Directory.Delete(_configFolder, true);
            if (Directory.Exists(_backup))
            {
                Directory.Move(_backup, _configFolder);
            }
        }
    }
}
