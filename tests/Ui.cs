// Drives the program's screens and dialogs in the tests as a user would.
using System;
using System.Linq;
using System.Windows.Forms;
using SolveIT2.SolveControls;

namespace BelreTro.Tests
{
    internal static class Ui
    {
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        // presses the buttons with these captions, e.g. a message box's, the keypad's and the notes'
        internal static void Press(Control parent, params string[] captions)
        {
            foreach (string caption in captions)
            {
                All(parent).OfType<Button>().First(b => b.Text.Replace("&", "") == caption).PerformClick();
            }
        }

        internal static Control[] All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        // runs the action; the modal dialog it opens is handed to answer (closed if answer fails)
        internal static void Answer(Action action, Action<Form> answer)
        {
            Exception error = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    try
                    {
                        answer(dialog);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            if (error != null)
            {
                throw error;
            }
        }

        // a file dialog: the file type (1 is the first) if given, the file name, then Open or Save
        internal static void ChooseFile(Form dialog, string file, int type)
        {
            ComboBox[] boxes = dialog.Controls.OfType<ComboBox>().Where(b => b.GetType() == typeof(ComboBox)).ToArray();
            if (type > 0)
            {
                boxes.Single(b => b.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = type - 1;
            }
            boxes.Single(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        // the screen in a shown window, chosen as its tab would be
        internal static T ShowScreen<T>() where T : SolveScreen, new()
        {
            Form form = new Form();
            form.Size = new System.Drawing.Size(900, 700);
            T screen = new T();
            form.Controls.Add(screen);
            form.Show();
            screen.BeforeReload();
            screen.Reload();
            Application.DoEvents();
            return screen;
        }
    }
}
