// Test support: the main board as Program builds and shows it, with the per-user folders under a
// fresh temp HOME; finding controls by Name, clicking, keys through the HookManager's message
// filter, and answering modal dialogs from a timer; a watch that closes a modal dialog no test
// answers and fails that test.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ScoreMaster;
using ScoreMaster.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: UnansweredDialogFails]

/// <summary>Fails the test during which Board's watch had to close a modal dialog.</summary>
[AttributeUsage(AttributeTargets.Assembly)]
class UnansweredDialogFails : Xunit.Sdk.BeforeAfterTestAttribute
{
    public override void After(MethodInfo test)
    {
        string closed = Interlocked.Exchange(ref Board.Unanswered, null);
        if (closed != null) throw new Xunit.Sdk.XunitException("Modal dialog left unanswered, closed after 20 s: " + closed);
    }
}

static class Board
{
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    public static readonly string Home = Path.Combine(Path.GetTempPath(), "sm-home-" + Guid.NewGuid().ToString("N"));
    /// <summary>The config files as the start left them (name → text).</summary>
    public static readonly Dictionary<string, string> Written = new Dictionary<string, string>();
    /// <summary>What the start then read back: names, question value, the host remote's left-up
    /// button, the scoreboard's score colour.</summary>
    public static object[] FirstRead;
    public static bool HelpShown;
    static frmMainBoard board;
    /// <summary>The titles of the modal dialogs that the watch closed since the last test ended.</summary>
    public static string Unanswered;

    static Board() { new Thread(Watch) { IsBackground = true }.Start(); }

    /// <summary>Closes any modal dialog that has stayed open for 20 s: no test waits that long for
    /// one, so it is one that nothing answers, and the test waiting on it would wait for ever.</summary>
    static void Watch()
    {
        var since = new Dictionary<Form, DateTime>();
        for (; ; Thread.Sleep(1000))
        {
            // A form that closes while the watch looks at it throws here; the next round sees it gone.
            try
            {
                var modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray();
                foreach (var f in since.Keys.Except(modal).ToArray()) since.Remove(f);
                foreach (var f in modal)
                {
                    if (!since.ContainsKey(f)) since[f] = DateTime.Now;
                    else if (DateTime.Now - since[f] > TimeSpan.FromSeconds(20))
                    {
                        since[f] = DateTime.Now;
                        f.BeginInvoke((Action)(() => { f.DialogResult = DialogResult.Cancel; f.Close(); }));
                        Unanswered = (Unanswered == null ? "" : Unanswered + ", ") + "\"" + f.Text + "\"";
                    }
                }
            }
            catch (InvalidOperationException) { }
        }
    }

    public static frmMainBoard Get()
    {
        if (board != null) return board;
        Directory.CreateDirectory(Home);
        Environment.SetEnvironmentVariable("HOME", Home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, ".local", "share"));
        board = frmMainBoard.GetInstance();
        HelpShown = Answer("frmHelpInfo", "btnOK", () => { board.Show(); Pump(300); });
        foreach (var f in new[] { "AppOptions.xml", "PlayerNameConfig.xml", "SoundData.xml", "StartupValues.xml" })
        {
            string p = GlobalValues.ConfigPath + "\\" + f;
            if (File.Exists(p)) Written[f] = File.ReadAllText(p);
        }
        FirstRead = new object[] { ((Dictionary<string, string>)Field(board, "playerNames")).Count, Find<ComboBox>(board, "cbxScoreValue").SelectedItem, Options.HostRemoteLeftUp,
            ((Color[])Field(Find<ValteTo.UCScoreBoard>(frmScoreBoard.GetInstance(), "ucScoreBoard"), "scoreColor"))[0] };
        return board;
    }

    /// <summary>Runs the message loop for a while. A modal loop, not DoEvents: DoEvents only returns
    /// once the queue is empty, which a busy display and the pulsing title may never let happen.</summary>
    public static void Pump(int ms = 50)
    {
        using (var f = new Form { ShowInTaskbar = false, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(-50, -50), Size = new Size(1, 1) })
        using (var t = new System.Windows.Forms.Timer { Interval = ms })
        {
            t.Tick += (s, e) => { t.Stop(); f.Close(); };
            f.Load += (s, e) => t.Start();
            f.ShowDialog();
        }
    }

    /// <summary>A plain message loop until the condition holds or 5 s have passed (a modal one would
    /// disable the board, and a popup closed meanwhile would stay open).</summary>
    public static void PumpUntil(Func<bool> done)
    {
        var loop = new ApplicationContext();
        var t = new System.Windows.Forms.Timer { Interval = 20 };
        DateTime end = DateTime.Now.AddSeconds(5);
        t.Tick += (s, e) => { if (done() || DateTime.Now > end) loop.ExitThread(); };
        t.Start();
        Application.Run(loop);
        t.Dispose();
    }

    public static T Find<T>(Control root, string name) where T : class
    {
        return root.Controls.Find(name, true).FirstOrDefault() as T;
    }

    public static T Find<T>(string name) where T : class { return Find<T>(Get(), name); }

    public static object Call(object o, string method, params object[] args)
    {
        var t = o as Type ?? o.GetType();
        return t.GetMethod(method, All).Invoke(o is Type ? null : o, args);
    }

    public static object Field(object o, string name)
    {
        var t = o as Type ?? o.GetType();
        return t.GetField(name, All).GetValue(o is Type ? null : o);
    }

    /// <summary>Clicks a button, a menu item (by Name) or any control through its OnClick.</summary>
    public static void Click(string name)
    {
        var c = Find<Control>(name);
        if (c is Button) ((Button)c).PerformClick();
        else if (c != null) Call(c, "OnClick", EventArgs.Empty);
        else MenuItem(Find<MenuStrip>("menuStrip1").Items, name).PerformClick();
    }

    static ToolStripMenuItem MenuItem(ToolStripItemCollection items, string name)
    {
        foreach (var i in items.OfType<ToolStripMenuItem>())
        {
            var m = i.Name == name ? i : MenuItem(i.DropDownItems, name);
            if (m != null) return m;
        }
        return null;
    }

    /// <summary>A key message handed to the hook's filter the way Application hands it over.</summary>
    public static void Key(Keys k, bool down)
    {
        var filter = Field(typeof(Gma.UserActivityMonitor.HookManager), "filter");
        if (filter == null) return;
        long scan = k == Keys.ControlKey ? 37 : 0;
        var args = new object[] { Message.Create(Get().Handle, down ? 0x100 : 0x101, (IntPtr)(int)k, (IntPtr)(scan << 16)) };
        Call(filter, "PreFilterMessage", args);
    }

    public static void Press(Keys k, bool ctrl = false)
    {
        if (ctrl) Key(Keys.ControlKey, true);
        Key(k, true);
        Key(k, false);
        if (ctrl) Key(Keys.ControlKey, false);
    }

    /// <summary>Runs the action; a timer clicks the named button of the named modal form when it
    /// opens. Tells whether the form was answered.</summary>
    public static bool Answer(string form, string button, Action action)
    {
        bool answered = false;
        using (var t = new System.Windows.Forms.Timer { Interval = 100 })
        {
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == form && x.Visible && x.Modal);
                if (f == null) return;
                answered = true;
                ((Button)f.Controls.Find(button, true)[0]).PerformClick();
            };
            t.Start();
            action();
            t.Stop();
        }
        return answered;
    }
}
