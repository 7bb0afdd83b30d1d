using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(Xunit.CollectionBehavior.CollectionPerAssembly)]

// Drives the programs' forms as a person would: lays out their data folders beside the exe,
// raises the events they wire, and answers the modal dialogs they open.
static class Ui
{
    public static string Root { get { return Application.StartupPath; } }

    public static string PathOf(params string[] parts)
    {
        return Path.Combine(new[] { Root }.Concat(parts).ToArray());
    }

    // Closes every open form and lays out empty data folders, with the browser's Home.txt.
    public static void Reset()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Dispose();
        }
        foreach (string folder in new[] { "Desktop", "Accessori", "System", "WebBrowser" })
        {
            if (Directory.Exists(PathOf(folder)))
            {
                Directory.Delete(PathOf(folder), true);
            }
        }
        Directory.CreateDirectory(PathOf("Desktop"));
        Directory.CreateDirectory(PathOf("Accessori"));
        Directory.CreateDirectory(PathOf("WebBrowser", "Preferiti"));
        File.WriteAllText(PathOf("WebBrowser", "Preferiti", "Home.txt"), "http://home.test/\n");
    }

    // Runs action and answers each modal dialog that it opens with the next answer: the text of
    // the button to click, or "text|button" to type text into the dialog first. Returns the
    // messages shown, as "caption: text".
    public static List<string> Dialogs(Action action, params string[] answers)
    {
        List<string> shown = new List<string>();
        Queue<string> queue = new Queue<string>(answers);
        HashSet<Form> answered = new HashSet<Form>();
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!dialog.Modal || !dialog.Visible || !answered.Add(dialog))
                {
                    continue;
                }
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                shown.Add(dialog.Text + ": " + (text != null ? text.GetValue(dialog) : string.Join(" ", All<Label>(dialog).Select(l => l.Text))));
                string answer = queue.Count > 0 ? queue.Dequeue() : "";
                if (answer.Contains("|"))
                {
                    All<TextBox>(dialog).First().Text = answer.Split('|')[0];
                    answer = answer.Split('|')[1];
                }
                List<Button> buttons = All<Button>(dialog).ToList();
                (buttons.FirstOrDefault(b => b.Text == answer) ?? buttons.First()).PerformClick();
            }
        };
        timer.Start();
        try
        {
            action();
            Application.DoEvents();
        }
        finally
        {
            timer.Dispose();
        }
        return shown;
    }

    public static IEnumerable<T> All<T>(Control parent) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            if (child is T)
            {
                yield return (T)child;
            }
            foreach (T inner in All<T>(child))
            {
                yield return inner;
            }
        }
    }

    // A field of a form, private ones included.
    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
    }

    // Raises an event through the control's own On... method, so that the handlers the form
    // wired run as they would for a person.
    public static void Raise(object control, string method, EventArgs args)
    {
        MethodInfo on = control.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
            .First(m => m.Name == method && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(args));
        on.Invoke(control, new object[] { args });
    }

    // Focuses and selects the items of a list view with the given texts, as a click would.
    public static void Select(ListView list, params string[] texts)
    {
        list.FocusedItem = list.Items.Cast<ListViewItem>().First(i => i.Text == texts[0]);
        foreach (ListViewItem item in list.Items)
        {
            item.Selected = texts.Contains(item.Text);
        }
        Application.DoEvents();
    }

    public static DragEventArgs Drop(params string[] files)
    {
        DataObject data = new DataObject(DataFormats.FileDrop, files);
        return new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
    }

    public static string[] Texts(ListView list)
    {
        return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }
}
