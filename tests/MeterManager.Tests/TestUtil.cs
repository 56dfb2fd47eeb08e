using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MeterManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MeterManager.Tests
{
    /// <summary>
    /// Reaches the forms' private handlers and controls the way the designer wires them, and
    /// starts each test from a fresh settings read.
    /// </summary>
    public static class TestUtil
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, All).Invoke(target is Type ? null : target, args);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Removes the settings file and puts every shared value back to its start value, as a
        /// first start of the program has them.
        /// </summary>
        public static void FreshSettings()
        {
            File.Delete(AppCommon.SettingsPath);
            typeof(AppCommon).TypeInitializer.Invoke(null, null);
            AppCommon.ReadInfo();
            AppCommon.SetAllShowValue();
        }

        /// <summary>
        /// Runs an action that may open modal message boxes, closing each one as it opens, and
        /// returns how many were closed.
        /// </summary>
        public static int Dismissing(Action action)
        {
            int closed = 0;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.Modal && f.GetType().Name.Contains("MessageBox"))
                        {
                            f.Close();
                            closed++;
                            return;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }

        /// <summary>
        /// Shows a form the way the program does and closes it again.
        /// </summary>
        public static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
