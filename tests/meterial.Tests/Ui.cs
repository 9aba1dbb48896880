using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's forms as a user would: answers the modal dialogs that a handler opens,
/// reaches the forms' own controls and handlers, and gives each test a fresh data folder.
/// </summary>
public static class Ui
{
    /// <summary>The texts of the message boxes answered since the last Reset.</summary>
    public static readonly List<string> Shown = new List<string>();
    private static readonly Queue<Action<Form>> replies = new Queue<Action<Form>>();
    private static readonly HashSet<Form> answered = new HashSet<Form>();
    private static string unexpected;

    public static readonly Action<Form> Ok = Reply(DialogResult.OK);
    public static readonly Action<Form> Yes = Reply(DialogResult.Yes);
    public static readonly Action<Form> No = Reply(DialogResult.No);
    public static readonly Action<Form> Cancel = Reply(DialogResult.Cancel);

    /// <summary>
    /// The program reads its data beside the running executable (Application.StartupPath), so
    /// the shipped schema and category file are put there and the data file is removed.
    /// </summary>
    public static void Reset()
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        File.Copy(Path.Combine(bin, "class.xml"), Path.Combine(Application.StartupPath, "class.xml"), true);
        File.Copy(Path.Combine(bin, "meterial.sql"), Path.Combine(Application.StartupPath, "meterial.sql"), true);
        File.Delete(Path.Combine(Application.StartupPath, "meterial.mdb"));
        Shown.Clear();
    }

    /// <summary>
    /// Runs the action, handing each modal dialog that it opens, in order, to the next reply.
    /// </summary>
    public static void Run(Action action, params Action<Form>[] answers)
    {
        replies.Clear();
        foreach (Action<Form> answer in answers) replies.Enqueue(answer);
        unexpected = null;
        DateTime deadline = DateTime.Now.AddSeconds(30);
        Timer timer = new Timer { Interval = 30 };
        timer.Tick += (s, e) =>
        {
            if (DateTime.Now > deadline)
            {
                unexpected = unexpected ?? "a dialog did not close";
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) open.DialogResult = DialogResult.Cancel;
                return;
            }
            // A dialog is answered once each time it is shown: the same login dialog comes back.
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (form == null) return;
            answered.Add(form);
            EventHandler hidden = null;
            hidden = (o, a) =>
            {
                answered.Remove(form);
                form.VisibleChanged -= hidden;
            };
            form.VisibleChanged += hidden;
            if (replies.Count > 0)
            {
                try
                {
                    replies.Dequeue()(form);
                }
                catch (Exception ex)
                {
                    unexpected = unexpected ?? ex.ToString();
                }
            }
            else
            {
                unexpected = unexpected ?? "unexpected dialog: " + MessageText(form);
                form.DialogResult = DialogResult.Cancel;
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
            timer.Stop();
            timer.Dispose();
        }
        Assert.Null(unexpected);
        Assert.Empty(replies);
    }

    public static Action<Form> Reply(DialogResult result)
    {
        return form =>
        {
            Shown.Add(MessageText(form));
            form.DialogResult = result;
        };
    }

    /// <summary>Answers the login dialog with the account of that ID and a password.</summary>
    public static Action<Form> Login(string userId, string password)
    {
        return form =>
        {
            ((ComboBox)form.Controls.Find("cmblUser", true)[0]).SelectedValue = userId;
            form.Controls.Find("txPassword", true)[0].Text = password;
            ((Button)form.Controls.Find("btOk", true)[0]).PerformClick();
        };
    }

    /// <summary>Answers a save dialog with a file name.</summary>
    public static Action<Form> SaveAs(string path)
    {
        return form =>
        {
            Controls(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Controls(form).OfType<Button>().First(b => b.Text == "Save").PerformClick();
        };
    }

    private static IEnumerable<Control> Controls(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandchild in Controls(child)) yield return grandchild;
        }
    }

    private static string MessageText(Form form)
    {
        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        return text == null ? form.Text : (string)text.GetValue(form);
    }

    /// <summary>A private field of a form, such as one of its controls.</summary>
    public static T Get<T>(object form, string field)
    {
        return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Calls one of the form's own event handlers.</summary>
    public static void Call(object form, string handler, EventArgs e = null)
    {
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e ?? EventArgs.Empty });
    }

    /// <summary>One column's texts down the grid's saved and statistics rows.</summary>
    public static string[] Listed(DataGridView grid, int column)
    {
        return grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["id"].Value) != "").Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
    }

    /// <summary>Types text into a grid cell and leaves it, as a user edit does.</summary>
    public static void Edit(DataGridView grid, int row, int column, string text)
    {
        grid.CurrentCell = grid.Rows[row].Cells[column];
        grid.BeginEdit(true);
        grid.EditingControl.Text = text;
        grid.EndEdit();
        Application.DoEvents();
    }

    /// <summary>Clicks a cell's content, such as a row's delete button.</summary>
    public static void Click(Form form, string handler, int row, int column)
    {
        Call(form, handler, new DataGridViewCellEventArgs(column, row));
    }
}
