using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the forms under test on one UI thread with its own message loop, and reaches their
/// private handlers and controls.
/// </summary>
public static class Ui
{
    private static readonly Control host = StartHost();

    private static Control StartHost()
    {
        Control created = null;
        ManualResetEvent ready = new ManualResetEvent(false);
        Thread thread = new Thread(() =>
        {
            created = new Control();
            created.CreateControl();
            ready.Set();
            Application.Run();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.WaitOne();
        return created;
    }

    public static T Run<T>(Func<T> func)
    {
        return (T)host.Invoke(func);
    }

    public static void Run(Action action)
    {
        host.Invoke(action);
    }

    /// <summary>
    /// Creates a form on the UI thread and shows it.
    /// </summary>
    public static T Show<T>(Func<T> create) where T : Form
    {
        return Run(() =>
        {
            T form = create();
            form.Show();
            return form;
        });
    }

    /// <summary>
    /// Starts an action that may open a modal dialog, without waiting for it.
    /// </summary>
    public static void Start(Action action)
    {
        host.BeginInvoke(action);
    }

    public static void WaitFor(Func<bool> condition)
    {
        DateTime end = DateTime.Now.AddSeconds(15);
        while (!Run(condition))
        {
            Assert.True(DateTime.Now < end, "timed out");
            Thread.Sleep(50);
        }
    }

    /// <summary>
    /// Waits for an open form of the type and hands it back.
    /// </summary>
    public static T WaitForForm<T>() where T : Form
    {
        T form = null;
        WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
        return form;
    }

    /// <summary>
    /// Waits for the next message dialog, closes it and returns its caption and text.
    /// </summary>
    public static string AnswerMessage()
    {
        MessageDialog dialog = WaitForForm<MessageDialog>();
        return Run(() =>
        {
            string text = dialog.Text + "|" + string.Join("|", dialog.Controls.OfType<Label>().Select(l => l.Text));
            dialog.DialogResult = DialogResult.OK;
            return text;
        });
    }

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    public static void Click(object target, string handler)
    {
        Call(target, handler, null, EventArgs.Empty);
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }
}

/// <summary>
/// A fresh copy of the sample game folder as the game directory, with a fresh settings instance.
/// </summary>
public static class Sample
{
    public static string NewGameFolder()
    {
        string source = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(source, "stubs", "game")))
            source = Path.GetDirectoryName(source.TrimEnd(Path.DirectorySeparatorChar));

        string folder = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Copy(Path.Combine(source, "stubs", "game"), folder);
        AppPaths.GameDirectory = folder;
        AppPaths.BasePath = folder;
        Directory.SetCurrentDirectory(folder);
        NextStart();
        AppData.Load();
        return folder;
    }

    /// <summary>
    /// Drops the settings instance, so the settings file is read again as on the next start.
    /// </summary>
    public static void NextStart()
    {
        typeof(AppConfig).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    private static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (string dir in Directory.GetDirectories(from))
            Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
    }
}
