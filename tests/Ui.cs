/*
 * Runs each test body on its own STA thread and serves the program's modal windows from a 50 ms
 * timer on that thread. The timer ticks whenever a ShowDialog or message box pumps its modal loop.
 * Message texts go to Meldungen, and each box is closed with the next queued answer or with
 * Antwort. Other modal forms are handed once to Dialog. The shared static settings are reset after
 * each run, and the first exception from the test or from Dialog is rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a test on its own UI thread. Message boxes are read and answered with Antwort,
/// a modal dialog of the program is handed to Dialog.
/// </summary>
public static class Ui
{
    public static readonly List<string> Meldungen = new List<string>();
    public static DialogResult Antwort = DialogResult.OK;
    /// <summary>Answers for the next message boxes, in turn, before Antwort.</summary>
    public static readonly Queue<DialogResult> Antworten = new Queue<DialogResult>();
    public static Action<Form> Dialog;

    public static void Run(Action test)
    {
        Exception fehler = null;
        Meldungen.Clear();
        var thread = new Thread(() =>
        {
            // A dialog stays visible while Dialog works on it, so without this set, later ticks
            // would hand the same dialog over again.
            var gesehen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var offen = Application.OpenForms.Cast<Form>().ToList();
                // a dialog whose Load still shows a message waits for it
                bool meldung = offen.Any(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                foreach (Form f in offen)
                {
                    if (!f.Visible || gesehen.Contains(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        gesehen.Add(f);
                        Meldungen.Add((string)Feld(f, "msgbox_text"));
                        // Setting DialogResult closes the modal box, and the program receives that
                        // value as its answer.
                        f.DialogResult = Antworten.Count > 0 ? Antworten.Dequeue() : Antwort;
                    }
                    else if (f.Modal && Dialog != null && !meldung)
                    {
                        gesehen.Add(f);
                        // posted, so that a dialog the handler opens is seen by the next tick
                        f.BeginInvoke((Action)(() =>
                        {
                            try { Dialog(f); }
                            catch (Exception ex) { fehler = fehler ?? ex; }
                            // Closing a dialog the handler left open ends its modal loop, so the
                            // program's ShowDialog returns and the test goes on.
                            if (f.Visible) f.Close();
                        }));
                    }
                }
            };
            timer.Start();
            try { test(); }
            catch (Exception ex) { fehler = fehler ?? ex; }
            timer.Dispose();
            // The forms are copied to a list first, because disposing a form removes it from
            // OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        // These are reset so that one test's handler or answers never reach the next test.
        Dialog = null;
        Antwort = DialogResult.OK;
        Antworten.Clear();
        if (fehler != null) throw new Exception(fehler.Message, fehler);
    }

    const BindingFlags Alle = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    public static object Feld(object o, string name)
    {
        // GetField does not return private fields declared on a base type, so each type in the
        // chain is searched, most derived first.
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Alle);
            if (f != null) return f.GetValue(o);
        }
        throw new MissingFieldException(o.GetType().Name, name);
    }

    public static T Feld<T>(object o, string name) { return (T)Feld(o, name); }

    public static void Setze(object o, string name, object wert)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Alle);
            if (f != null) { f.SetValue(o, wert); return; }
        }
        throw new MissingFieldException(o.GetType().Name, name);
    }

    public static object Rufe(object o, string name, params object[] args)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            MethodInfo m = t.GetMethod(name, Alle | BindingFlags.DeclaredOnly);
            if (m != null)
            {
                // A handler called without arguments gets the object itself as sender and
                // EventArgs.Empty, so Rufe(w, "bBackup_Click") invokes it with (w,
                // EventArgs.Empty).
                if (args.Length == 0 && m.GetParameters().Length == 2) args = new object[] { o, EventArgs.Empty };
                // Invoke wraps the handler's exception, so it is unwrapped to let an assert or
                // error surface as the handler's own.
                try { return m.Invoke(o, args); }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        throw new MissingMethodException(o.GetType().Name, name);
    }
}
