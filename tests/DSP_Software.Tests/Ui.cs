using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DSP_Software;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DSP_Software.Tests
{
    /// <summary>
    /// Drives the program as a user does: starts MainForm on a configured stand-in processor,
    /// clicks menus and buttons, types into boxes and lets the message loop run.
    /// </summary>
    static class Ui
    {
        public static MainForm Start(int type = 3, int version = 2, int inputs = 4, string password = "")
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            Configure("DeviceType", type.ToString(), "DeviceVersion", version.ToString(), "DeviceInputs", inputs.ToString(), "DevicePassword", password);
            MainForm main = new MainForm();
            main.Show();
            Pump();
            return main;
        }

        /// <summary>
        /// Sets the stand-in processor's settings (key, value pairs) for the next start, as a user
        /// edits App.config. Mono keeps the loaded configuration and never reloads it, so the
        /// values go into that loaded copy.
        /// </summary>
        public static void Configure(params string[] pairs)
        {
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            for (int i = 0; i < pairs.Length; i += 2)
            {
                config.AppSettings.Settings.Remove(pairs[i]);
                config.AppSettings.Settings.Add(pairs[i], pairs[i + 1]);
            }
        }

        public static void Pump(int ms = 50)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (DateTime.Now < end);
        }

        public static void WaitFor(Func<bool> done, int ms = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Pump(20);
            }
        }

        /// <summary>
        /// Raises a control's event through its protected OnXxx method, as WinForms does for a
        /// real mouse, key or scroll action; WinForms gives no public way to do it.
        /// </summary>
        public static void Raise(Control control, string on, EventArgs e)
        {
            control.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
            Pump(10);
        }

        /// <summary>Types a text into a box of the form and presses Enter.</summary>
        public static void Type(Form form, string box, string text)
        {
            TextBox tb = Get<TextBox>(form, box);
            tb.Text = text;
            Raise(tb, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        public static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Menu(MainForm main, string name)
        {
            MenuItem(main.MainMenuStrip.Items, name).PerformClick();
            Pump();
        }

        private static ToolStripMenuItem MenuItem(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                ToolStripMenuItem found = item.Name == name ? item : MenuItem(item.DropDownItems, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Answers the next modal window whose type is named typeName once it opens, as a user
        /// would while the caller's click is still waiting for it. A window already answered is
        /// passed over.
        /// </summary>
        public static void Answer(string typeName, Action<Form> answer, Form answered = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible && f != answered);
                if (form != null)
                {
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
        }

        /// <summary>Types each password into the next password dialog and presses OK.</summary>
        public static void AnswerPassword(params string[] texts)
        {
            AnswerPassword(null, texts, 0);
        }

        private static void AnswerPassword(Form answered, string[] texts, int next)
        {
            Answer("EnPWForm", f =>
            {
                if (next + 1 < texts.Length)
                {
                    AnswerPassword(f, texts, next + 1);
                }
                Get<TextBox>(f, "PW_TB").Text = texts[next];
                Get<Button>(f, "OK_BT").PerformClick();
            }, answered);
        }

        public static byte[] Ask(MainForm main, params byte[] frame)
        {
            main.Device.Write(frame);
            return main.Device.Read();
        }

        /// <summary>The stand-in processor's current program image.</summary>
        public static byte[] DeviceProgm(MainForm main)
        {
            return Ask(main, MainForm.DeviceAddr, MainForm.CmdReadProgm);
        }

        public static string Text20(byte[] bytes, int offset)
        {
            return System.Text.Encoding.ASCII.GetString(bytes, offset, 20).TrimEnd();
        }
    }
}
