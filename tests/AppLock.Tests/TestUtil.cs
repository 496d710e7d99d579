using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Manager;
using Manager.Forms;

namespace AppLock.Tests
{
    /// <summary>
    /// Reaches the program's private members and runs its start path with a check on the first idle.
    /// </summary>
    static class TestUtil
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, Any).Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// Runs body with the static field name of type set to value, then puts the old value back.
        /// </summary>
        public static void WithStatic(Type type, string name, object value, Action body)
        {
            FieldInfo field = type.GetField(name, Any);
            object before = field.GetValue(null);
            field.SetValue(null, value);
            try { body(); }
            finally { field.SetValue(null, before); }
        }

        /// <summary>
        /// Runs act once on the newest open, visible form of type T that matches, polled from a
        /// timer (so it also runs inside a modal dialog's loop); dispose the timer to stop waiting.
        /// </summary>
        public static Timer WhenShown<T>(Func<T, bool> match, Action<T> act) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Starts the program as Main does (Program.init) and runs the check on the main window
        /// once it is up, then closes it.
        /// </summary>
        public static void RunProgram(Action<MainForm> check)
        {
            Exception failure = null;
            EventHandler idle = null;
            idle = delegate
            {
                Application.Idle -= idle;
                try { check(Program._MainForm); }
                catch (Exception e) { failure = e; }
                Program._MainForm.Close();
            };
            Application.Idle += idle;
            new Program().init();
            // The closed window's timers would tick on into the next test's message loop.
            foreach (FieldInfo field in typeof(MainForm).GetFields(Any))
            {
                Timer timer = field.GetValue(Program._MainForm) as Timer;
                if (timer != null) timer.Enabled = false;
            }
            if (failure != null) throw new Exception("check failed", failure);
        }
    }
}
