/*
 * Gives each test its own store file, copied from the seed path that the service assembly carries
 * as metadata, and points the services at it through an environment variable. Dispose closes every
 * open form and deletes the file. Part and Call reach fields and methods that are not public by
 * walking up the type hierarchy. InDialog drives a modal dialog from a timer. Parallel runs are
 * turned off because all tests share the one environment variable and Application.OpenForms.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using wsTrekkerWinServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dashboard.Tests
{
    // Each test works on its own copy of the shipped store, and reaches a form's parts as the form names them.
    public abstract class TestStore : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, which the constructor then overwrites with the
        /// seed.
        /// </summary>
        private readonly string storeFile = Path.GetTempFileName();

        protected TestStore()
        {
            string seed = typeof(wsDashBoard).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "TrekkerStore").Value;
            File.Copy(seed, storeFile, true);
            Environment.SetEnvironmentVariable("TREKKER_STORE", storeFile);
        }

        public void Dispose()
        {
            // Copied to a list first, because disposing a form changes OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            File.Delete(storeFile);
        }

        protected static T Part<T>(object owner, string name)
        {
            // Each base type is checked in turn, because GetField on a derived type does not
            // return private fields declared by its bases.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        protected static object Call(object owner, string method, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                // DeclaredOnly searches one level at a time, so the most derived declaration is
                // found first.
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (info != null)
                    return info.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        // Runs what a person does in the next dialog of type T, once it is open, then lets it close.
        protected static void InDialog<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the dialog's
            // modal loop. It checks every 50 ms until the dialog exists.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null)
                    return;
                // Disposed before act runs, so the actions run only once even if act opens further
                // windows.
                timer.Dispose();
                act(dialog);
                // Closes the dialog only if act left it open, for example when no OK button was
                // pressed.
                if (dialog.Visible)
                    dialog.Close();
            };
            timer.Start();
        }
    }
}
