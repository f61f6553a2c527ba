using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The wizard's forms and the registry are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace vsplugin_setup.Tests
{
    /// <summary>
    /// Drives the wizard as a user does. A timer on the wizard's thread takes the last visible
    /// form of Application.OpenForms and, once its type is the one the next step names, runs the
    /// step on it through BeginInvoke: under Mono a Tick handler that itself blocks in ShowDialog
    /// gets no more ticks.
    /// </summary>
    class Wizard
    {
        private readonly string form;
        private readonly Action<Form> act;

        private Wizard(string form, Action<Form> act)
        {
            this.form = form;
            this.act = act;
        }

        public static Wizard On(string form, Action<Form> act)
        {
            return new Wizard(form, act);
        }

        /// <summary>
        /// A step that answers the message box on top with the given button.
        /// </summary>
        public static Wizard Answer(DialogResult button)
        {
            return On("MessageBoxForm", f => f.DialogResult = button);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// An open form of the wizard beneath the one on top, such as Page4 under Page5.
        /// </summary>
        public static Form Open(string form)
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open.GetType().Name == form)
                {
                    return open;
                }
            }
            throw new InvalidOperationException(form + " is not open");
        }

        /// <summary>
        /// The one STA thread that every run shares: under Mono a BackgroundWorker started on a
        /// later UI thread never completes once an earlier one has ended.
        /// </summary>
        private static readonly BlockingCollection<Action> jobs = new BlockingCollection<Action>();

        static Wizard()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action job in jobs.GetConsumingEnumerable())
                {
                    job();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs start on the UI thread while the steps are taken in turn, and fails unless start
        /// returned with every step taken.
        /// </summary>
        public static void Run(Action start, params Wizard[] steps)
        {
            Exception failure = null;
            int next = 0;
            ManualResetEvent ended = new ManualResetEvent(false);
            jobs.Add(() =>
            {
                DateTime giveUp = DateTime.Now.AddSeconds(20);
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    Form top = null;
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open.Visible)
                        {
                            top = open;
                        }
                    }
                    if (top != null && (failure != null || DateTime.Now > giveUp))
                    {
                        // Closes the forms one a tick, so that the thread is free for the next run.
                        top.Dispose();
                    }
                    else if (next < steps.Length && top != null && top.GetType().Name == steps[next].form)
                    {
                        Wizard step = steps[next++];
                        top.BeginInvoke((Action)(() =>
                        {
                            try { step.act(top); }
                            catch (Exception e) { failure = e; }
                        }));
                    }
                };
                timer.Start();
                try { start(); }
                catch (Exception e) { failure = e; }
                timer.Dispose();
                ended.Set();
            });
            bool done = ended.WaitOne(TimeSpan.FromSeconds(30));
            if (failure != null)
            {
                throw new Exception("step " + next + " failed", failure);
            }
            Assert.True(done, "the wizard is still open after " + next + " steps");
            Assert.True(next == steps.Length, "no " + (next < steps.Length ? steps[next].form : "") + " for step " + next);
        }
    }

    /// <summary>
    /// A copy of the executable in a kit's extras folder, with the plugin's package file beside it.
    /// The folders are real ones; the copy is loaded through a path that writes "\extras" with
    /// backslashes, as on Windows, and MONO_IOMAP=all maps that onto them.
    /// </summary>
    static class Kit
    {
        public static Assembly Load()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string folder = Path.Combine(root, "Kit", "extras", "vs_plugin_setup");
            Directory.CreateDirectory(folder);
            File.Copy(typeof(GUIController).Assembly.Location, Path.Combine(folder, "vsplugin_setup.exe"));
            File.WriteAllText(Path.Combine(folder, Path.GetFileName(new ide_scout().GetPackagePath())), "");
            return Assembly.LoadFile(root + @"/Kit\extras\vs_plugin_setup/vsplugin_setup.exe");
        }

        /// <summary>
        /// Calls a public ide_scout method of the copy, where the executing assembly is the copy.
        /// </summary>
        public static object Scout(Assembly kit, string method, params object[] args)
        {
            object scout = Activator.CreateInstance(kit.GetType("vsplugin_setup.ide_scout"));
            return scout.GetType().GetMethod(method).Invoke(scout, args);
        }
    }

    /// <summary>
    /// Visual Studio keys in Mono's file registry, which MONO_REGISTRY_PATH points at a temporary
    /// folder.
    /// </summary>
    static class TestRegistry
    {
        public const string VSKey = @"SOFTWARE\Microsoft\VisualStudio\";

        /// <summary>
        /// Removes every Visual Studio key; refuses the machine's own registry.
        /// </summary>
        public static void Reset()
        {
            Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")),
                "MONO_REGISTRY_PATH must name a temporary folder");
            Registry.LocalMachine.DeleteSubKeyTree(VSKey, false);
        }

        /// <summary>
        /// Adds a version key such as "9.0" whose InstallDir is a folder that exists when
        /// dirExists is true, with its TemplateDirs key when templates is true.
        /// </summary>
        public static void AddVersion(string number, bool templates, bool dirExists)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            if (dirExists)
            {
                Directory.CreateDirectory(dir);
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(VSKey + number))
            {
                key.SetValue("InstallDir", dir);
                if (templates)
                {
                    key.CreateSubKey(@"NewProjectTemplates\TemplateDirs").Close();
                }
            }
        }
    }
}
