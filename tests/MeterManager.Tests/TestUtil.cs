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
            Message = null;
        }

        /// <summary>
        /// The text of the last message box Dismissing answered.
        /// </summary>
        public static string Message;

        /// <summary>
        /// Runs an action that may open modal dialogs, answering each one as it opens: a message
        /// box with result (its text kept in Message), a file dialog with fileName. Returns how
        /// many were answered.
        /// </summary>
        public static int Dismissing(Action action, DialogResult result = DialogResult.OK, string fileName = null)
        {
            int closed = 0;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                    foreach (Form f in Application.OpenForms)
                    {
                        FieldInfo owner = f.GetType().GetField("owner", flags);
                        if (!f.Modal || (owner == null && !f.GetType().Name.Contains("MessageBox")))
                        {
                            continue;
                        }
                        closed++;
                        if (owner == null)
                        {
                            Message = (string)f.GetType().GetField("msgbox_text", flags).GetValue(f);
                            f.DialogResult = result;
                            return;
                        }
                        object dialog = owner.GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = fileName;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", flags).Invoke(dialog, new object[] { null, EventArgs.Empty });
                        return;
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }

        /// <summary>
        /// Shows a form the way the program does and lets it lay itself out; the caller disposes
        /// it.
        /// </summary>
        public static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
