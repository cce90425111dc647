using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bellato.Tests
{
    /// <summary>
    /// Drives Form1 as a user would: menu items and buttons by their field names, modal dialogs
    /// answered from a timer while ShowDialog runs.
    /// </summary>
    public static class Ui
    {
        // The tests' settings live in a fresh folder, not in the user's ~/.config (Mono reads XDG_CONFIG_HOME on every GetFolderPath).
        static Ui() { Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TempDir()); }

        public static string Profile => Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"SampleWorks\Bellato"), "Bellato.ini");

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bellato-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A fresh main window; extra INI lines (e.g. "[Option]", "BuiltInClipBoard=1") are written first.</summary>
        private static readonly List<Timer> m_pending = new List<Timer>();

        public static Form1 Start(params string[] ini)
        {
            // an answer that an earlier test left unused must not answer this test's dialogs
            foreach (Timer t in m_pending) t.Dispose();
            m_pending.Clear();
            Directory.CreateDirectory(Path.GetDirectoryName(Profile));
            File.WriteAllLines(Profile, ini);
            Form1 form = new Form1();
            form.Show();
            Pump();
            return form;
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (p != null) return (T)p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) { f.SetValue(o, value); return; }
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Clicks a menu item or toolbar button of the form by its field name.</summary>
        public static void Click(Form form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
            Pump();
        }

        public static FormChild Child(Form1 form) => (FormChild)form.ActiveMdiChild;

        /// <summary>Answers the next modal form of type T (matched by full type name) on the UI thread.</summary>
        public static void Answer<T>(Action<T> act) where T : Form
        {
            AnswerWhen(f => f is T, f => act((T)f));
        }

        public static void AnswerWhen(Func<Form, bool> match, Action<Form> act)
        {
            Timer t = new Timer { Interval = 50 };
            m_pending.Add(t);
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && match(x));
                if (f == null) return;
                t.Stop();
                t.Dispose();
                m_pending.Remove(t);
                act(f);
            };
            t.Start();
        }

        /// <summary>Sets DialogResult of the next modal dialog of type T after act has set its values.</summary>
        public static void Ok<T>(Action<T> act = null) where T : Form
        {
            Answer<T>(f => { act?.Invoke(f); f.DialogResult = DialogResult.OK; });
        }

        /// <summary>Answers the next message box.</summary>
        public static void Message(DialogResult result)
        {
            AnswerWhen(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = result);
        }

        /// <summary>Types names into the next open/save file dialog and presses its Open/Save button.</summary>
        public static void FileDialog(params string[] names)
        {
            AnswerWhen(f => f.GetType().Name == "DialogForm", f =>
            {
                ComboBox box = Controls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                box.Text = names.Length == 1 ? names[0] : string.Join(" ", names.Select(n => "\"" + n + "\""));
                Controls(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        public static IEnumerable<Control> Controls(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Controls(x)) yield return y;
            }
        }

        /// <summary>Opens a window the way Open and New do.</summary>
        public static FormChild Open(Form1 form, Bitmap bmp)
        {
            Call(form, "_OpenChildForm", bmp, "");
            Pump();
            return Child(form);
        }

        public static Bitmap Solid(int w, int h, Color c)
        {
            Bitmap bmp = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(c);
            return bmp;
        }

        public static int[] Pixels(Bitmap bmp) => Pixels(bmp, new Rectangle(Point.Empty, bmp.Size));

        public static int[] Pixels(Bitmap bmp, Rectangle r)
        {
            return Enumerable.Range(0, r.Width * r.Height).Select(i => bmp.GetPixel(r.X + i % r.Width, r.Y + i / r.Width).ToArgb()).ToArray();
        }

        /// <summary>The child's TrackerPictureBox (Form → Panel → box).</summary>
        public static TrackerPictureBox Box(FormChild child) => (TrackerPictureBox)child.Controls[0].Controls[0];

        /// <summary>Raises a control's mouse event as the user's press would (handler: OnMouseDown/Move/Up).</summary>
        public static void Mouse(Control c, string handler, int x, int y, MouseButtons b = MouseButtons.Left)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(b, 1, x, y, 0) });
        }

        public static void Mouse(FormChild child, string handler, MouseButtons button, int x, int y) => Mouse(Box(child), handler, x, y, button);

        /// <summary>A 32bpp image whose pixels all differ.</summary>
        public static Bitmap Pattern(int w, int h)
        {
            Bitmap bmp = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    bmp.SetPixel(x, y, Color.FromArgb(255, (x * 37) & 255, (y * 53) & 255, (x * 11 + y * 7) & 255));
            return bmp;
        }

        public static string SavePattern(string dir, string name, int w, int h)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap bmp = Pattern(w, h)) bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            return path;
        }

        public static void Close(Form1 form)
        {
            foreach (Form child in form.MdiChildren) ((FormChild)child).Touched = false;
            form.Close();
            form.Dispose();
            Pump();
        }
    }
}
