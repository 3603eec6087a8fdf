using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DSP_Software.Tests
{
    /// <summary>
    /// The V2 control panels hosted by MainForm, driven as a user drives them: the routing matrix
    /// pb_ShowRot, its right-click menus, the Mute and channel buttons and the channel icons on
    /// CP_pictureBox. Each job runs on the three V2 models: 8 outputs (UC48_V2ConPal), 6 outputs
    /// with 3 inputs and 4 outputs with 2 inputs (UC36_V2ConPal).
    /// </summary>
    public class PanelV2Tests
    {
        public static readonly TheoryData<int, int, string> Panels = new TheoryData<int, int, string>
        {
            { 3, 4, "UC48_V2ConPal" },
            { 2, 3, "UC36_V2ConPal" },
            { 0, 2, "UC36_V2ConPal" },
        };

        private static readonly Color Beige = Color.FromArgb(245, 245, 220);
        private static readonly Color BadgeColour = Color.FromArgb(255, 64, 64);
        private static readonly Color MutedFace = Color.FromArgb(255, 128, 128);
        private static readonly Color ClipLed = Color.FromArgb(255, 32, 32);
        private static readonly Color SignalLed = Color.FromArgb(48, 224, 48);
        private static readonly Color NoSignalLed = Color.FromArgb(32, 64, 32);

        /// <summary>The one panel MainForm hosts; Ui.Get fails when another one is hosted.</summary>
        private static Control Pal(MainForm main, string panel)
        {
            return Ui.Get<UserControl>(main, panel);
        }

        private static void Mouse(Control control, string on, MouseButtons button, Point p)
        {
            Ui.Raise(control, on, new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        private static void Click(Control control, MouseButtons button, Point p)
        {
            Mouse(control, "OnMouseDown", button, p);
            Mouse(control, "OnMouseUp", button, p);
        }

        private static PictureBox Matrix(Control pal)
        {
            return Ui.Get<PictureBox>(pal, "pb_ShowRot");
        }

        /// <summary>Centre of input node i (0 = A) and of output node o (0 = output 1) in pb_ShowRot.</summary>
        private static Point In(int i)
        {
            return new Point(6, 89 + 36 * i);
        }

        private static readonly int[] OutY = { 15, 51, 87, 123, 164, 200, 236, 272 };

        private static Point Out(int o)
        {
            return new Point(107, OutY[o]);
        }

        /// <summary>Presses on one node, moves onto another and lets go there.</summary>
        private static void Drag(Control pal, Point from, Point to)
        {
            Mouse(Matrix(pal), "OnMouseDown", MouseButtons.Left, from);
            Mouse(Matrix(pal), "OnMouseMove", MouseButtons.Left, to);
            Mouse(Matrix(pal), "OnMouseUp", MouseButtons.Left, to);
        }

        /// <summary>
        /// True when the route from input i to output o is drawn: its line crosses x 92, near the
        /// output nodes, where no other route passes within 4 px.
        /// </summary>
        private static bool Shown(Control pal, int i, int o)
        {
            Bitmap img = (Bitmap)Matrix(pal).Image;
            int y = 89 + 36 * i + (OutY[o] - 89 - 36 * i) * 80 / 90;
            return Enumerable.Range(y - 1, 3).Any(j => img.GetPixel(92, j).ToArgb() != Beige.ToArgb());
        }

        /// <summary>
        /// A menu item of one of the panel's right-click menus. They are private fields of the
        /// panel and open only at the cursor, so they are found by reflection.
        /// </summary>
        private static ToolStripMenuItem Item(Control pal, string name)
        {
            return pal.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(pal)).OfType<ContextMenuStrip>()
                .SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).Single(item => item.Name == name);
        }

        /// <summary>Right-clicks the matrix at p and picks the named item of the menu that opened.</summary>
        private static void RightMenu(Control pal, Point p, string name)
        {
            Click(Matrix(pal), MouseButtons.Right, p);
            ToolStripMenuItem item = Item(pal, name);
            Assert.True(item.Owner.Visible, name);
            item.PerformClick();
            Ui.Pump();
        }

        /// <summary>Opens the channel button's menu and picks the named item.</summary>
        private static void ChannelMenu(Control pal, string button, string name)
        {
            Ui.Get<Button>(pal, button).PerformClick();
            ToolStripMenuItem item = Item(pal, name);
            Assert.True(item.Owner.Visible, name);
            item.PerformClick();
            Ui.Pump();
        }

        /// <summary>Presses and releases the left button on the channel icon at (x, y).</summary>
        private static void Icon(Control pal, int x, int y)
        {
            Click(Ui.Get<PictureBox>(pal, "CP_pictureBox"), MouseButtons.Left, new Point(x, y));
        }

        /// <summary>True when the bypass badge is drawn over (x, y) of the panel's background.</summary>
        private static bool Badge(Control pal, int x, int y)
        {
            return ((Bitmap)Ui.Get<PictureBox>(pal, "CP_pictureBox").Image).GetPixel(x, y) == BadgeColour;
        }

        private static Color Face(Control control, int x, int y)
        {
            Bitmap bmp = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bmp, new Rectangle(0, 0, control.Width, control.Height));
            return bmp.GetPixel(x, y);
        }

        private static Color MuteFace(Control pal, string button)
        {
            return Face(Ui.Get<Button>(pal, button), 2, 9);
        }

        private static Color Led(Control pal, string led)
        {
            return Face(Ui.Get<uc_SingLED>(pal, led), 4, 4);
        }

        /// <summary>True when the meter segment whose top left is (x, y) is lit in the meter strip.</summary>
        private static bool Lit(Control pal, int x, int y)
        {
            return ((Bitmap)Ui.Get<PictureBox>(pal, "Meters_PB").Image).GetPixel(x + 4, y + 5).G > 150;
        }

        private static Form Editor(MainForm main, string field)
        {
            return (Form)typeof(MainForm).GetField(field).GetValue(main);
        }

        /// <summary>The stand-in's routing bytes of outputs 1-4.</summary>
        private static byte[] Routes(MainForm main)
        {
            return Ui.DeviceProgm(main).Skip(MainForm.OfsRotMixerData).Take(4).ToArray();
        }

        /// <summary>The stand-in's meter of channel ch in dBFS (-128 = silence).</summary>
        private static int Meter(MainForm main, int ch)
        {
            return (sbyte)Ui.Ask(main, MainForm.DeviceAddr, MainForm.CmdReadMeters)[ch];
        }

        private static void WriteDevice(MainForm main, int offset, params byte[] data)
        {
            Ui.Ask(main, new byte[] { MainForm.DeviceAddr, MainForm.CmdWriteProgm, (byte)offset, (byte)(offset >> 8), (byte)data.Length, 0 }.Concat(data).ToArray());
        }

        [Theory, MemberData(nameof(Panels))]
        public void DraggingBetweenNodesRoutesTheInputAndItsLevelReachesTheOutput(int type, int inputs, string panel)
        {
            MainForm main = Ui.Start(type, 2, inputs);
            Control pal = Pal(main, panel);
            Assert.Equal(-18, Meter(main, 5));
            Drag(pal, In(0), Out(1));
            Drag(pal, Out(3), In(0));
            Assert.Equal(new byte[] { 1, 3, 1, 3 }, Routes(main));
            Assert.Equal(3, main.RotMixerData[3]);
            Assert.Equal(-12, Meter(main, 5));
            Assert.Equal(-12, Meter(main, 7));
            Assert.True(Shown(pal, 0, 1));
            Assert.True(Shown(pal, 0, 3));
            Assert.False(Shown(pal, 1, 0));
        }

        [Theory, MemberData(nameof(Panels))]
        public void ClickSelectsRoutesDeleteAndTheMenusRemoveOrAddThem(int type, int inputs, string panel)
        {
            MainForm main = Ui.Start(type, 2, inputs);
            Control pal = Pal(main, panel);
            Drag(pal, In(0), Out(1));
            // A click on the line from A to output 2 selects that route alone.
            Click(Matrix(pal), MouseButtons.Left, new Point(57, 70));
            Ui.Raise(Matrix(pal), "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new byte[] { 1, 2, 1, 2 }, Routes(main));
            Assert.False(Shown(pal, 0, 1));
            // A click on node A selects all its routes and routes nothing (a press used to keep
            // the last drag's target, so this click routed A to output 2 again).
            Click(Matrix(pal), MouseButtons.Left, In(0));
            Assert.Equal(new byte[] { 1, 2, 1, 2 }, Routes(main));
            Ui.Raise(Matrix(pal), "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new byte[] { 0, 2, 0, 2 }, Routes(main));
            Assert.True(Shown(pal, 1, 1));
            Assert.False(Shown(pal, 0, 0));
            RightMenu(pal, new Point(50, 250), "Route_etc");
            Assert.Equal(new byte[] { 1, 2, 4 }, Routes(main).Take(3));
            RightMenu(pal, new Point(50, 250), "Route_All");
            Assert.Equal(new byte[] { 15, 15, 15, 15 }, Routes(main));
            // On the selected node that has routes, the node menu opens.
            Click(Matrix(pal), MouseButtons.Left, Out(0));
            RightMenu(pal, Out(0), "Delete_Route");
            Assert.Equal(new byte[] { 0, 15, 15, 15 }, Routes(main));
            Assert.False(Shown(pal, 1, 0));
            Click(Matrix(pal), MouseButtons.Left, Out(1));
            RightMenu(pal, Out(1), "LineClear_Matrix");
            Assert.Equal(new byte[8], Ui.DeviceProgm(main).Skip(MainForm.OfsRotMixerData).Take(8));
            RightMenu(pal, new Point(50, 250), "Route_All");
            RightMenu(pal, new Point(50, 250), "Clear_Matrix");
            Assert.Equal(new byte[8], main.RotMixerData);
            Assert.False(Shown(pal, 1, 1));
        }

        [Theory, MemberData(nameof(Panels))]
        public void MuteTurnsTheButtonRedAndSilencesTheOutputUntilUnmuted(int type, int inputs, string panel)
        {
            MainForm main = Ui.Start(type, 2, inputs);
            Control pal = Pal(main, panel);
            Ui.Get<Button>(pal, "Out1Muted_BT").PerformClick();
            Assert.Equal(1, Ui.DeviceProgm(main)[MainForm.OfsChMuteFlag + 4]);
            Assert.Equal(-128, Meter(main, 4));
            Assert.Equal(MutedFace, MuteFace(pal, "Out1Muted_BT"));
            Ui.WaitFor(() => main.V2_LedampVal[4] == 0f);
            Assert.Equal(NoSignalLed, Led(pal, "Out1_CP_SingLED"));
            Ui.Get<Button>(pal, "Out1Muted_BT").PerformClick();
            Assert.Equal(0, main.ChMuteFlag[4]);
            Assert.Equal(-12, Meter(main, 4));
            Assert.Equal(Color.White.ToArgb(), MuteFace(pal, "Out1Muted_BT").ToArgb());
            Ui.WaitFor(() => main.V2_LedampVal[4] > 0f);
            Assert.Equal(SignalLed, Led(pal, "Out1_CP_SingLED"));
        }

        [Theory, MemberData(nameof(Panels))]
        public void MetersAndSignalLedsFollowTheInputLevels(int type, int inputs, string panel)
        {
            // Input A clips at +3 dBFS, input B is at -70 dBFS, under the LEDs' -60 dBFS threshold.
            Ui.Configure("InputLevels", "3,-70");
            MainForm main = Ui.Start(type, 2, inputs);
            Ui.Configure("InputLevels", "");
            Control pal = Pal(main, panel);
            Ui.WaitFor(() => main.V2_LedampVal[4] > 0f);
            Assert.Equal(1.413f, main.V2_LedampVal[0], 3);
            Assert.Equal(ClipLed, Led(pal, "InA_CP_SingLED"));
            Assert.Equal(NoSignalLed, Led(pal, "InB_CP_SingLED"));
            Assert.Equal(ClipLed, Led(pal, "Out1_CP_SingLED"));
            Assert.Equal(NoSignalLed, Led(pal, "Out2_CP_SingLED"));
            // The meter strip is on the panel's Meters tab: columns 39 px apart from x 14 (inputs)
            // and x 383 (outputs); the top segment is at y 15, the lowest (-36 dB) at y 131.
            Assert.IsType<TabControl>(Ui.Get<PictureBox>(pal, "Meters_PB").Parent.Parent);
            Assert.True(Lit(pal, 14, 15));
            Assert.True(Lit(pal, 383, 131));
            Assert.False(Lit(pal, 53, 131));
            Assert.False(Lit(pal, 422, 131));
        }

        [Theory, MemberData(nameof(Panels))]
        public void IconsOpenTheirEditorOnceAndItsEditsReachTheDevice(int type, int inputs, string panel)
        {
            MainForm main = Ui.Start(type, 2, inputs);
            Control pal = Pal(main, panel);
            // Input B's icons are on the row at y 151, output 4's on the row at y 149. The device
            // byte is the low byte of what the edit sets: 240 samples, -30 (-3.0 dB), band 1 at
            // 60 (6 dB), high-pass code 137 (1000 Hz), threshold -6.
            var icons = new (int x, int y, string field, string box, string text, int offset, byte value)[]
            {
                (132, 151, "InBDelayForm", "DelayValms", "5", MainForm.OfsChDelayTime + 4, 240),
                (177, 151, "InBGainForm", "GainInput", "-3", MainForm.OfsChVolume + 2, 226),
                (226, 151, "V2_InBPEQForm", "GainEdit_TB", "6", MainForm.OfsEqFiltr + 10 * 5 + 2, 60),
                (382, 149, "Out4XoverForm", "Xover4_HPFer_TB", "1000", MainForm.OfsXover + 3 * 4 + 1, 137),
                (432, 149, "V2_Out4PEQForm", "GainEdit_TB", "6", MainForm.OfsEqFiltr + 70 * 5 + 2, 60),
                (479, 149, "Out4DelayForm", "DelayValms", "5", MainForm.OfsChDelayTime + 7 * 4, 240),
                (525, 149, "Out4GainForm", "GainInput", "-3", MainForm.OfsChVolume + 7 * 2, 226),
                (574, 149, "Out4LimiterForm", "tb_ThreVal", "-6", MainForm.OfsLimiter + 3 * 5, 250),
            };
            foreach (var icon in icons)
            {
                Icon(pal, icon.x, icon.y);
                Form form = Editor(main, icon.field);
                Assert.True(form.Visible, icon.field);
                Ui.Type(form, icon.box, icon.text);
                Assert.Equal(icon.value, Ui.DeviceProgm(main)[icon.offset]);
            }
            // A second click on an open editor's icon brings that editor to the front.
            Icon(pal, 132, 151);
            Assert.True(main.InBDelayForm.ContainsFocus);
            Assert.Equal(9, Application.OpenForms.Count);
        }

        [Theory, MemberData(nameof(Panels))]
        public void PastedChannelReachesTheDeviceAndShowsOnPanelAndEditors(int type, int inputs, string panel)
        {
            MainForm main = Ui.Start(type, 2, inputs);
            Control pal = Pal(main, panel);
            // Output 1 and input A as their editors leave them: level, delay, EQ off, one band,
            // crossover, limiter on, polarity inverted.
            main.ChVolume[4] = -30;
            main.ChDelayTime[4] = 240;
            main.EQFiltrEn[4] = 0;
            main.EqFiltrGain[4, 9] = 60;
            main.XoverTyp[0, 0] = 2;
            main.XoverFo[0, 0] = 137;
            main.Limstatus[0] = 1;
            main.OutPol[0] = 1;
            main.ChVolume[0] = 60;
            main.EQFiltrEn[0] = 0;
            Icon(pal, 525, 149);
            Assert.False(Item(pal, "pasteOutputChannelToolStripMenuItem").Available);
            ChannelMenu(pal, "Out1ChMenu", "copyOutputChannelToolStripMenuItem");
            ChannelMenu(pal, "Out4ChMenu", "pasteOutputChannelToolStripMenuItem");
            ChannelMenu(pal, "InAChMenu", "copyInputChannelToolStripMenuItem");
            ChannelMenu(pal, "InBChMenu", "pasteInputChannelToolStripMenuItem");
            byte[] p = Ui.DeviceProgm(main);
            Assert.Equal(-30, BitConverter.ToInt16(p, MainForm.OfsChVolume + 7 * 2));
            Assert.Equal(240, BitConverter.ToInt32(p, MainForm.OfsChDelayTime + 7 * 4));
            Assert.Equal(new byte[] { 1, 0 }, new[] { p[MainForm.OfsEQFiltrEn + 4], p[MainForm.OfsEQFiltrEn + 7] });
            Assert.Equal(60, BitConverter.ToInt16(p, MainForm.OfsEqFiltr + 79 * 5 + 2));
            Assert.Equal(new byte[] { 2, 137, 0, 244 }, p.Skip(MainForm.OfsXover + 3 * 4).Take(4));
            Assert.Equal(1, p[MainForm.OfsLimiter + 3 * 5 + 4]);
            Assert.Equal(1, p[MainForm.OfsOutPol + 3]);
            Assert.Equal(60, BitConverter.ToInt16(p, MainForm.OfsChVolume + 2));
            Assert.Equal("-3.0dB", Ui.Get<TextBox>(main.Out4GainForm, "GainInput").Text);
            Assert.True(Badge(pal, 437, 176));
            Assert.False(Badge(pal, 579, 176));
            Assert.True(Badge(pal, 231, 178));
        }

        [Theory, MemberData(nameof(Panels))]
        public void BypassInTheEditorsShowsTheBadgeOnThePanel(int type, int inputs, string panel)
        {
            MainForm main = Ui.Start(type, 2, inputs);
            Control pal = Pal(main, panel);
            Icon(pal, 226, 151);
            Icon(pal, 432, 149);
            Icon(pal, 574, 149);
            // The limiters start bypassed, the EQs active.
            Assert.False(Badge(pal, 231, 178));
            Assert.False(Badge(pal, 437, 176));
            Assert.True(Badge(pal, 579, 176));
            foreach (string field in new[] { "V2_InBPEQForm", "V2_Out4PEQForm", "Out4LimiterForm" })
            {
                Ui.Raise(Ui.Get<CheckBox>(Editor(main, field), "Bp_CB"), "OnClick", EventArgs.Empty);
            }
            Assert.True(Badge(pal, 231, 178));
            Assert.True(Badge(pal, 437, 176));
            Assert.False(Badge(pal, 579, 176));
            Ui.Raise(Ui.Get<CheckBox>(main.Out4LimiterForm, "Bp_CB"), "OnClick", EventArgs.Empty);
            Assert.True(Badge(pal, 579, 176));
            Assert.Equal(0, Ui.DeviceProgm(main)[MainForm.OfsLimiter + 3 * 5 + 4]);
        }

        [Theory, MemberData(nameof(Panels))]
        public void LockedPanelRefusesEditsButMutesUntilUnlocked(int type, int inputs, string panel)
        {
            MainForm main = Ui.Start(type, 2, inputs, "1234");
            Control pal = Pal(main, panel);
            Drag(pal, In(0), Out(1));
            Click(Matrix(pal), MouseButtons.Left, new Point(57, 52));
            Ui.Raise(Matrix(pal), "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Click(Matrix(pal), MouseButtons.Right, new Point(50, 250));
            Icon(pal, 479, 149);
            Ui.Get<Button>(pal, "Out1ChMenu").PerformClick();
            Assert.Equal(new byte[] { 1, 2, 1, 2 }, Routes(main));
            Assert.False(Item(pal, "Route_All").Owner.Visible);
            Assert.False(Item(pal, "copyOutputChannelToolStripMenuItem").Owner.Visible);
            Assert.Single(Application.OpenForms);
            Ui.Get<Button>(pal, "Out1Muted_BT").PerformClick();
            Assert.Equal(1, Ui.DeviceProgm(main)[MainForm.OfsChMuteFlag + 4]);
            Ui.AnswerPassword("1234");
            Ui.Menu(main, "Unlock_MenuItem");
            Drag(pal, In(0), Out(1));
            Icon(pal, 479, 149);
            Assert.Equal(new byte[] { 1, 3, 1, 2 }, Routes(main));
            Assert.True(main.Out4DelayForm.Visible);
            ChannelMenu(pal, "Out1ChMenu", "copyOutputChannelToolStripMenuItem");
            Assert.True(Item(pal, "pasteOutputChannelToolStripMenuItem").Available);
        }

        [Theory, MemberData(nameof(Panels))]
        public void ConnectAndRecallShowTheProcessorsRoutingMutesAndBadges(int type, int inputs, string panel)
        {
            MainForm main = Ui.Start(type, 2, inputs);
            Control pal = Pal(main, panel);
            Assert.True(Shown(pal, 0, 0));
            Assert.False(Shown(pal, 1, 0));
            Assert.Equal(type != 0, Ui.Get<Button>(pal, "Out5Muted_BT").Visible);
            Assert.Equal(inputs > 2, Ui.Get<Button>(pal, "InCMuted_BT").Visible);
            // Slot 2 of the processor holds another program: only B to output 1, output 2 muted,
            // output 1's EQ bypassed and its limiter on.
            WriteDevice(main, MainForm.OfsRotMixerData, 2, 0, 0, 0, 0, 0, 0, 0);
            WriteDevice(main, MainForm.OfsChMuteFlag + 5, 1);
            WriteDevice(main, MainForm.OfsEQFiltrEn + 4, 0);
            WriteDevice(main, MainForm.OfsLimiter + 4, 1);
            Ui.Ask(main, new byte[] { MainForm.DeviceAddr, MainForm.CmdSavePreset, 1 }.Concat(new byte[20]).ToArray());
            Ui.Menu(main, "RecallPreset_MenuItem");
            RecallForm dialog = Ui.Open<RecallForm>();
            Ui.Get<ListBox>(dialog, "PresetListBox").SelectedIndex = 1;
            Ui.Get<Button>(dialog, "Recall_BT").PerformClick();
            Ui.WaitFor(() => !main.RecallFg);
            Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 0, 0, 0 }, main.RotMixerData);
            Assert.True(Shown(pal, 1, 0));
            Assert.False(Shown(pal, 0, 0));
            Assert.False(Shown(pal, 1, 1));
            Assert.Equal(MutedFace, MuteFace(pal, "Out2Muted_BT"));
            Assert.True(Badge(pal, 437, 68));
            Assert.False(Badge(pal, 579, 68));
        }
    }
}
