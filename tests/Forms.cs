using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Note.Tests
{
    /// <summary>Drives the forms as a user's input would reach them.</summary>
    static class Forms
    {
        /// <summary>Raises an event by its protected On method, or calls a private handler.</summary>
        public static void Raise(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the action, answering each message box it shows; returns their texts.</summary>
        public static List<string> AnsweringBoxes(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>Started by CloseAndExitEndTheProcess: opens the reader window and clicks the named item.</summary>
        static int Main(string[] args)
        {
            frmNote form = new frmNote();
            ToolStripItem item = args[0] == "xtsExit" ? form.xtsExit : form.btnClose;
            form.Shown += (s, e) => item.PerformClick();
            Application.Run(form);
            return 2;
        }
    }
}
