/*
 * Drives a WinForms window from a test thread. Start builds the window on a background STA thread
 * with its own message loop and keeps it in a shared field. Every later call goes through that
 * window, so Start must come first. Do blocks until its work ends on the UI thread, while Post
 * returns at once so a modal dialog cannot stall the test.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace RT.Tests
{
    /// <summary>
    /// Runs the program's main window with its own message loop on an STA thread, and lets a test
    /// find the windows it opens and act on them on that thread.
    /// </summary>
    public static class Ui
    {
        private static Form _main;

        public static T Start<T>(Func<T> create) where T : Form
        {
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                _main = create();
                // The wait below ends once Application.Run creates the window's handle. Being a
                // background thread, the loop does not keep the process alive.
                _main.HandleCreated += (s, e) => ready.Set();
                Application.Run(_main);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait(TimeSpan.FromSeconds(30));
            return (T)_main;
        }

        public static TResult Do<TResult>(Func<TResult> action)
        {
            return (TResult)_main.Invoke(action);
        }

        public static void Do(Action action)
        {
            _main.Invoke(action);
        }

        /// <summary>
        /// Runs an action that may open a modal window without waiting for it to return.
        /// </summary>
        public static void Post(Action action)
        {
            _main.BeginInvoke(action);
        }

        public static T WaitFor<T>(Func<T, bool> match = null, int seconds = 20, [CallerFilePath] string file = "", [CallerLineNumber] int line = 0) where T : Form
        {
            T found = null;
            // OpenForms is read on the UI thread through Do. Only visible forms count, so a form
            // that is built but not yet shown is skipped.
            Until(() => (found = Do(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f))))) != null, seconds, file, line);
            return found;
        }

        public static void Until(Func<bool> condition, int seconds = 20, [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // The condition is tested before the deadline, so one already true returns at once.
            // Otherwise it is retried every 100 ms, and the timeout names the caller's file and
            // line.
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException(string.Format("condition of {0}:{1} not met in time", System.IO.Path.GetFileName(file), line));
                Thread.Sleep(100);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            var type = owner.GetType();
            var member = type.GetProperty(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            // A property of that name wins over a field. Either may be a public or non-public
            // instance member.
            if (member != null)
                return (T)member.GetValue(owner);
            return (T)type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(owner);
        }

        /// <summary>A mouse click on a grid's cell, through the form's handler of that grid's clicks.</summary>
        public static void ClickCell(Form owner, DataGridView grid, string handler, int row, string column, MouseButtons button)
        {
            // Scrolling first puts the row on screen, because a cell that isn't displayed has an
            // empty display rectangle. The click lands 3 pixels inside the cell's top-left corner.
            grid.FirstDisplayedScrollingRowIndex = row;
            var cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            Call(owner, handler, grid, new MouseEventArgs(button, 1, cell.X + 3, cell.Y + 3, 0));
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(owner, args);
        }
    }
}
