using System;
using System.IO;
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
        /// Runs start on a new STA thread while the steps are taken in turn, and fails unless
        /// start returned with every step taken.
        /// </summary>
        public static void Run(Action start, params Wizard[] steps)
        {
            Exception failure = null;
            int next = 0;
            Thread thread = new Thread(() =>
            {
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
                    if (failure == null && next < steps.Length && top != null && top.GetType().Name == steps[next].form)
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
                timer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            bool ended = thread.Join(TimeSpan.FromSeconds(30));
            if (failure != null)
            {
                throw new Exception("step " + next + " failed", failure);
            }
            Assert.True(ended, "the wizard is still open after " + next + " steps");
            Assert.Equal(steps.Length, next);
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
