using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UVpadViewer2DEMO.Tests
{
    /// <summary>
    /// Runs the real Form1 on a UI thread of its own, with the demo file in the working directory,
    /// and answers modal dialogs from a WinForms timer.
    /// </summary>
    static class Harness
    {
        public static void WithForm(Action<Form1> test)
        {
            OnUiThread(() =>
            {
                Form1 form = new Form1();
                try
                {
                    form.Show();
                    Application.DoEvents();
                    test(form);
                }
                finally
                {
                    if (!form.IsDisposed)
                        form.Close();
                    form.Dispose();
                    Properties.Settings.Default.Reset();
                    Program.SetCurrentCulture("de");
                }
            });
        }

        public static void OnUiThread(Action action)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                try
                {
                    Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                    Properties.Settings.Default.Reset();
                    Program.SetCurrentCulture("de");
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        /// <summary>A private field of the object, e.g. a control or menu entry of a form.</summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(o);
            }
        }

        /// <summary>The text the status bar shows for the last event.</summary>
        public static string StatusText(Form1 form)
        {
            return Get<ToolStripStatusLabel>(Get<StatusStrip>(form, "_BottomStatusStrip"), "tSSL_Event").Text;
        }

        /// <summary>Answers an open or save file dialog with the path, as typed into its name box.</summary>
        public static void AnswerFile(Form dialog, string path)
        {
            object fileDialog = Get<object>(dialog, "owner");
            Get<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
            Get<Button>(fileDialog, "openSaveButton").PerformClick();
        }

        public static void Click(Form1 form, string menuItem)
        {
            Get<ToolStripMenuItem>(form, menuItem).PerformClick();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Calls a protected or private method, e.g. OnLeave to raise the Leave event.</summary>
        public static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                    return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        /// <summary>
        /// Runs the action while a timer hands every other open form (message box, file or
        /// selection dialog) to the answer, in the order they open, the newest first; returns their
        /// texts.
        /// </summary>
        public static List<string> Answering(Form main, Action action, params Action<Form>[] answers)
        {
            List<string> seen = new List<string>();
            int next = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != main && !f.IsDisposed && !f.InvokeRequired && f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                seen.Add(Describe(dialog));
                if (next < answers.Length)
                    answers[next++](dialog);
                else
                    dialog.Close();
                timer.Start();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>The caption and every text the dialog holds, its message among them.</summary>
        public static string Describe(Form dialog)
        {
            List<string> texts = new List<string> { dialog.Text };
            for (Type t = dialog.GetType(); t != typeof(Form); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.FieldType == typeof(string))
                        texts.Add((string)f.GetValue(dialog));
            Collect(dialog, texts);
            return string.Join("|", texts.Where(x => !string.IsNullOrEmpty(x)));
        }

        private static void Collect(Control c, List<string> texts)
        {
            foreach (Control child in c.Controls)
            {
                texts.Add(child.GetType().Name + ":" + child.Name + ":" + child.Text);
                Collect(child, texts);
            }
        }
    }
}
