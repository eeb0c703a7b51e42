using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelmeRo.Tests
{
    /// <summary>
    /// Opens the main form in Russian, and reaches its parts as a user would: by tapping them and
    /// answering its dialogs.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        protected readonly frmMain form;

        protected Ui()
        {
            ForisLib.Foris.Language = ForisLib.Foris.Languages.Russian;
            form = new frmMain();
            form.Show();
        }

        public virtual void Dispose()
        {
            form.Dispose();
        }

        public static T Part<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Tap(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs act while each modal form that opens is recorded and handed to answer.
        /// </summary>
        public static List<Form> Answering(Action<Form> answer, Action act)
        {
            List<Form> seen = new List<Form>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    List<Form> open = new List<Form>();
                    foreach (Form form in Application.OpenForms)
                        open.Add(form);
                    foreach (Form form in open)
                        if (form.Modal && !seen.Contains(form))
                        {
                            seen.Add(form);
                            answer(form);
                        }
                };
                timer.Start();
                act();
            }
            return seen;
        }
    }
}
