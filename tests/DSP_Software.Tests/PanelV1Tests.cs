/*
 * Starts a MainForm with processor type 3 and four inputs or type 2 and three, takes the one
 * control panel it hosts, and drives it with mouse events, key presses, button clicks and
 * context-menu items. Results are checked in three places. One is the device's program image:
 * routing bytes, mutes and editor settings. Another is MainForm's own arrays and flags. The last
 * is the pixels the panel draws: matrix lines, meter segments, bypass badges and button faces.
 * Each routing byte belongs to one output and has bit i set when input i feeds it, so 3 means A
 * and B. LedData meter codes follow each channel's reported level: -12 dBFS is 48 and -18 dBFS is
 * 42.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DSP_Software.Tests
{
    /// <summary>
    /// The first-generation control panels hosted by MainForm: UC48ConPal (stand-in type 3, four
    /// inputs, A and B shown) and UC36ConPal (type 2, three inputs), driven with the mouse, the
    /// keyboard and their menus as a user drives them.
    /// </summary>
    public class PanelV1Tests
    {
        /// <summary>Matrix node centres in pb_ShowRot: inputs A, B, outputs 1-8.</summary>
        private static readonly Point[] In = { new Point(6, 89), new Point(6, 125) };
        /// <summary>
        /// Output nodes sit in one column at x 107, with a wider gap between outputs 4 and 5.
        /// </summary>
        private static readonly Point[] Out = { new Point(107, 15), new Point(107, 51), new Point(107, 87), new Point(107, 123), new Point(107, 164), new Point(107, 200), new Point(107, 236), new Point(107, 272) };
        /// <summary>
        /// Empty lies on no node and no line. It is the target for drops and right-clicks that must
        /// land on blank matrix, and its pixel gives the matrix background.
        /// </summary>
        private static readonly Point Empty = new Point(60, 282);
        /// <summary>
        /// A badge is found only by this exact colour, alpha included.
        /// </summary>
        private static readonly Color BadgeColour = Color.FromArgb(255, 64, 64);

        /// <summary>
        /// Ui.Start gets the type, version 1, the input count and the password. ConPal_Panel must
        /// hold exactly one control, of the class that matches the type.
        /// </summary>
        private static Control Start(int type, int inputs, out MainForm main, string password = "")
        {
            main = Ui.Start(type, 1, inputs, password);
            Control panel = Ui.Get<Panel>(main, "ConPal_Panel").Controls.Cast<Control>().Single();
            Assert.IsType(type == 3 ? typeof(UC48ConPal) : typeof(UC36ConPal), panel);
            return panel;
        }

        /// <summary>
        /// Raises the named protected handler with one press of the given button at p.
        /// </summary>
        private static void Mouse(Control control, string on, MouseButtons button, Point p)
        {
            Ui.Raise(control, on, new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        /// <summary>
        /// Down then up at one point with no move between; the panel treats this as a click, not a
        /// drag.
        /// </summary>
        private static void Click(Control control, Point p, MouseButtons button = MouseButtons.Left)
        {
            Mouse(control, "OnMouseDown", button, p);
            Mouse(control, "OnMouseUp", button, p);
        }

        /// <summary>
        /// Press, one move and release; the panel routes between the node under the press and the
        /// node under the release.
        /// </summary>
        private static void Drag(Control control, Point from, Point to)
        {
            Mouse(control, "OnMouseDown", MouseButtons.Left, from);
            Mouse(control, "OnMouseMove", MouseButtons.Left, to);
            Mouse(control, "OnMouseUp", MouseButtons.Left, to);
        }

        /// <summary>Clicks a painted channel icon by its frame's top-left corner.</summary>
        private static void Icon(Control panel, int left, int top)
        {
            // Adding 10 on each axis lands inside the icon frame whose corner is given.
            Click(panel, new Point(left + 10, top + 10));
        }

        /// <summary>
        /// Picks an item of the context menu the last click opened. The menus are private fields
        /// of the panel and not among its controls, so the item is found by reflection.
        /// </summary>
        private static void Choose(Control panel, string item)
        {
            // Asserting that the menu is open and the item available before clicking makes a menu
            // that failed to open fail here, rather than clicking a hidden item.
            ToolStripItem it = (ToolStripItem)panel.GetType().GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
            Assert.True(it.Owner.Visible, item + ": its menu is not open");
            Assert.True(it.Available, item + " is hidden");
            it.PerformClick();
            ((ToolStripDropDown)it.Owner).Close();
            Ui.Pump();
        }

        private static bool MenuOpen(Control panel, string menu)
        {
            // Reads the Visible flag of a private context menu found by its field name.
            return ((ContextMenuStrip)panel.GetType().GetField(menu, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel)).Visible;
        }

        private static byte[] DeviceRot(MainForm main, int outputs)
        {
            // One routing byte per output, starting at OfsRotMixerData.
            return Ui.DeviceProgm(main).Skip(MainForm.OfsRotMixerData).Take(outputs).ToArray();
        }

        /// <summary>True when the panel's background shows the bypass badge at (x, y).</summary>
        private static bool Badge(Control panel, int x, int y)
        {
            return ((Bitmap)panel.BackgroundImage).GetPixel(x, y).ToArgb() == BadgeColour.ToArgb();
        }

        /// <summary>The face colour of an owner-painted button, as the window draws it.</summary>
        private static Color Face(Button button)
        {
            // Draws the button into a bitmap and samples one pixel near its left edge.
            Bitmap bmp = new Bitmap(button.Width, button.Height);
            button.DrawToBitmap(bmp, new Rectangle(0, 0, button.Width, button.Height));
            return bmp.GetPixel(2, 9);
        }

        /// <summary>True when the matrix shows a route line through (x, y).</summary>
        private static bool Line(PictureBox rot, int x, int y)
        {
            // Compares column x at y-1, y and y+1 with the background colour at Empty, so a line
            // one pixel off still counts.
            Bitmap img = (Bitmap)rot.Image;
            Color bg = img.GetPixel(Empty.X, Empty.Y);
            return Enumerable.Range(y - 1, 3).Any(j => img.GetPixel(x, j).ToArgb() != bg.ToArgb());
        }

        [Theory]
        [InlineData(3, 4)]
        [InlineData(2, 3)]
        public void DragRoutesEitherWayAndOutputMeterShowsTheInput(int type, int inputs)
        {
            Control panel = Start(type, inputs, out MainForm main);
            PictureBox rot = Ui.Get<PictureBox>(panel, "pb_ShowRot");
            // Before any edit, output 2 is fed only by B at -18 dBFS, code 42.
            Ui.WaitFor(() => main.LedData[5] == 42);
            // Dropping A on output 2 makes its byte 2 | 1 = 3. Dragging from output 3 back to B
            // works the other way: 1 | 2 = 3.
            Drag(rot, In[0], Out[1]);
            Drag(rot, Out[2], In[1]);
            // A plain click on a node adds nothing, whatever the last drag ended on; nor does a
            // drop on no node.
            Click(rot, Out[4]);
            Drag(rot, In[1], Empty);
            // Outputs 1-6 are compared so both panel types share one expectation; all eight device
            // bytes must also equal MainForm.RotMixerData.
            Assert.Equal(new byte[] { 1, 3, 3, 2, 1, 2 }, DeviceRot(main, 6));
            Assert.Equal(main.RotMixerData, DeviceRot(main, 8));
            // A→2 runs from (12, 89) to (102, 51).
            Assert.True(Line(rot, 57, 70));
            // Output 2 now carries input A at -12 dBFS, louder than B at -18.
            Ui.WaitFor(() => main.LedData[5] == 48);
        }

        [Theory]
        [InlineData(3, 4)]
        [InlineData(2, 3)]
        public void ClicksSelectRoutesForDeleteAndMenusEditTheMatrix(int type, int inputs)
        {
            Control panel = Start(type, inputs, out MainForm main);
            PictureBox rot = Ui.Get<PictureBox>(panel, "pb_ShowRot");
            // Type 3 has eight outputs and type 2 has six.
            int outs = type == 3 ? 8 : 6;
            KeyEventArgs delete = new KeyEventArgs(Keys.Delete);
            // The factory program feeds outputs 1, 3, 5, 7 from A and 2, 4, 6, 8 from B.
            Click(rot, In[0]);
            // With input A selected, Delete clears bit 0 on every output.
            Ui.Raise(rot, "OnKeyDown", delete);
            Assert.Equal(new byte[] { 0, 2, 0, 2, 0, 2, 0, 2 }.Take(outs), DeviceRot(main, outs));
            // (90, 190) lies on the line B→6 only.
            Click(rot, new Point(90, 190));
            // Only output 6's byte goes from 2 to 0.
            Ui.Raise(rot, "OnKeyDown", delete);
            Assert.Equal(new byte[] { 0, 2, 0, 2, 0, 0, 0, 2 }.Take(outs), DeviceRot(main, outs));
            // Right-clicks on blank matrix open the matrix menu. Route_All writes 0x0F to every
            // output and Clear_Matrix zeroes all eight bytes.
            Click(rot, Empty, MouseButtons.Right);
            Choose(panel, "Route_All");
            Assert.Equal(Enumerable.Repeat((byte)0x0F, outs), DeviceRot(main, outs));
            Click(rot, Empty, MouseButtons.Right);
            Choose(panel, "Clear_Matrix");
            Assert.Equal(new byte[8], DeviceRot(main, 8));
            Click(rot, Empty, MouseButtons.Right);
            Choose(panel, "Route_etc");
            // Route_etc feeds input n to output n: A-D to outputs 1-4 on type 3, A-C to outputs
            // 1-3 on type 2.
            byte[] diagonal = type == 3 ? new byte[] { 1, 2, 4, 8, 0, 0, 0, 0 } : new byte[] { 1, 2, 4, 0, 0, 0 };
            Assert.Equal(diagonal, DeviceRot(main, outs));
            // A right-click on the selected node that has routes opens the node menu.
            Click(rot, Out[1]);
            Click(rot, Out[1], MouseButtons.Right);
            // Delete_Route empties output 2's byte, here from 2 to 0.
            Choose(panel, "Delete_Route");
            diagonal[1] = 0;
            Assert.Equal(diagonal, DeviceRot(main, outs));
            // LineClear_Matrix from input A's node menu leaves the expected image all zero, and
            // the A→1 line is no longer drawn.
            Click(rot, In[0]);
            Click(rot, In[0], MouseButtons.Right);
            Choose(panel, "LineClear_Matrix");
            Assert.Equal(new byte[8], DeviceRot(main, 8));
            Assert.False(Line(rot, 57, 52));
        }

        [Theory]
        [InlineData(3, 4)]
        [InlineData(2, 3)]
        public void MuteTurnsButtonRedAndSilencesTheOutputMeter(int type, int inputs)
        {
            Control panel = Start(type, inputs, out MainForm main);
            Button mute = Ui.Get<Button>(panel, "Out1Muted_BT");
            // Output 1 is channel 4 in the mute flags and meters. It is fed by A at -12 dBFS, code
            // 48.
            Ui.WaitFor(() => main.LedData[4] == 48);
            // Muting writes flag 1 to the device and paints the face light red. The next meter
            // reply gives -128 for output 1, and its LED code falls to 0.
            mute.PerformClick();
            Ui.Pump();
            Assert.Equal(1, Ui.DeviceProgm(main)[MainForm.OfsChMuteFlag + 4]);
            Assert.Equal(Color.FromArgb(255, 128, 128).ToArgb(), Face(mute).ToArgb());
            Assert.Equal(-128, (sbyte)Ui.Ask(main, MainForm.DeviceAddr, MainForm.CmdReadMeters)[4]);
            Ui.WaitFor(() => main.LedData[4] == 0);
            // A second click unmutes output 1: flag 0, a white face and code 48 again.
            mute.PerformClick();
            Ui.Pump();
            Assert.Equal(0, main.ChMuteFlag[4]);
            Assert.Equal(0, Ui.DeviceProgm(main)[MainForm.OfsChMuteFlag + 4]);
            Assert.Equal(Color.White.ToArgb(), Face(mute).ToArgb());
            Ui.WaitFor(() => main.LedData[4] == 48);
        }

        [Theory]
        [InlineData(3, 4)]
        [InlineData(2, 3)]
        public void MetersLightTheSegmentsOfTheInputLevels(int type, int inputs)
        {
            // The finally block sets InputLevels back to empty, which DspDevice treats as unset,
            // so later tests get the default levels.
            try
            {
                Ui.Configure("InputLevels", "3,-18,-24,-30");
                Control panel = Start(type, inputs, out MainForm main);
                PictureBox meters = Ui.Get<PictureBox>(panel, "Meters_PB");
                // +3 dBFS lights the top segment; -18 dBFS is code 42.
                Ui.WaitFor(() => main.LedData[0] == (0x80 | 63) && main.LedData[1] == 42 && main.LedData[4] == (0x80 | 63));
                // The image is read after the codes have arrived. The lit and unlit colours come
                // from the top segments of inputs A and B.
                Bitmap img = (Bitmap)meters.Image;
                Color lit = img.GetPixel(18, 20);
                Color unlit = img.GetPixel(57, 20);
                Assert.NotEqual(lit.ToArgb(), unlit.ToArgb());
                // Columns 39 px apart from x 14 (inputs) and x 383 (outputs); segments at y 15,
                // 28 + 13k (k = 0-2, codes 54, 48, 42) and 66 + 13k (codes 42-12).
                Assert.Equal(lit, img.GetPixel(387, 20));
                // B at code 42 leaves the 48 segment at y 41 dark but lights the 42 segment at y
                // 54 and every segment below it.
                Assert.Equal(unlit, img.GetPixel(57, 46));
                Assert.Equal(lit, img.GetPixel(57, 59));
                Assert.Equal(lit, img.GetPixel(57, 71));
                // (426, 20) is output 2's top segment. Output 2 is fed by B at -18 dBFS, so that
                // segment stays dark.
                Assert.Equal(unlit, img.GetPixel(426, 20));
            }
            finally
            {
                Ui.Configure("InputLevels", "");
            }
        }

        [Theory]
        [InlineData(3, 4)]
        [InlineData(2, 3)]
        public void IconsOpenTheirEditorsOnceAndEditsReachTheDevice(int type, int inputs)
        {
            Control panel = Start(type, inputs, out MainForm main);
            // These icons are A's delay, A's PEQ, output 2's crossover, output 1's PEQ, output 6's
            // gain and output 5's limiter, in the order of the opened list.
            Icon(panel, 132, 98);
            Icon(panel, 226, 98);
            Icon(panel, 382, 60);
            Icon(panel, 432, 24);
            Icon(panel, 525, 211);
            Icon(panel, 574, 175);
            Form[] opened = { main.InADelayForm, main.InAPEQForm, main.Out2XoverForm, main.Out1PEQForm, main.Out6GainForm, main.Out5LimiterForm };
            Assert.All(opened, f => Assert.Contains(f, Application.OpenForms.Cast<Form>()));
            // The flags count channels differently. PEQ counts from input A, so output 1 is 4.
            // Crossover and limiter count from output 1. Gain counts over all channels, so output
            // 6 is 9.
            Assert.True(main.OpenDelayFormFg[0] && main.OpenPEQFg[0] && main.OpenXoverFg[1] && main.OpenPEQFg[4] && main.OpenGainFormFg[9] && main.OpenLimiterFg[4]);
            FormGain gain = main.Out6GainForm;
            // A second click on an open editor's icon opens no second FormGain.
            Icon(panel, 525, 211);
            Assert.Same(gain, Application.OpenForms.OfType<FormGain>().Single());
            Ui.Type(gain, "GainInput", "-6");
            // -6 dB reaches channel 9's gain as -60.
            Assert.Equal(-60, BitConverter.ToInt16(Ui.DeviceProgm(main), MainForm.OfsChVolume + 9 * 2));
        }

        [Theory]
        [InlineData(3, 4)]
        [InlineData(2, 3)]
        public void PasteResendsTheProgramAndShowsPastedValues(int type, int inputs)
        {
            Control panel = Start(type, inputs, out MainForm main);
            // This sets output 1's gain to -6 dB and switches its limiter on, then opens output
            // 2's gain editor so its text can be checked after the paste. Output 2's limiter badge
            // is up at this point.
            Icon(panel, 525, 24);
            Ui.Type(main.Out1GainForm, "GainInput", "-6");
            Icon(panel, 574, 24);
            Ui.Raise(Ui.Get<CheckBox>(main.Out1LimiterForm, "Bp_CB"), "OnClick", EventArgs.Empty);
            Icon(panel, 525, 60);
            Assert.True(Badge(panel, 580, 89));
            Ui.Get<Button>(panel, "Out1ChMenu").PerformClick();
            // Copy comes from output 1's menu and paste goes to output 2's. The paste sets
            // RecallFg and the wait cursor while the program is sent again, and clears both once
            // the progress bar is full.
            Choose(panel, "copyOutputChannelToolStripMenuItem");
            Ui.Get<Button>(panel, "Out2ChMenu").PerformClick();
            Choose(panel, "pasteOutputChannelToolStripMenuItem");
            Assert.True(main.RecallFg);
            Assert.Equal(Cursors.WaitCursor, main.Cursor);
            Ui.WaitFor(() => !main.RecallFg);
            byte[] img = Ui.DeviceProgm(main);
            // Output 2 is channel 5 for gain and limiter record 1 at OfsLimiter + 5. Both now hold
            // output 1's values.
            Assert.Equal(-60, BitConverter.ToInt16(img, MainForm.OfsChVolume + 5 * 2));
            Assert.Equal(1, img[MainForm.OfsLimiter + 5 + 4]);
            Assert.Equal(main.MainProgressBar.Maximum, main.MainProgressBar.Value);
            Assert.Equal(Cursors.Default, main.Cursor);
            // The open editor shows the pasted gain, and output 2's badge is gone.
            Assert.Equal("-6.0dB", Ui.Get<TextBox>(main.Out2GainForm, "GainInput").Text);
            Assert.False(Badge(panel, 580, 89));
            // Inputs have their own clipboard and menu.
            Icon(panel, 177, 98);
            Ui.Type(main.InAGainForm, "GainInput", "-3");
            Ui.Get<Button>(panel, "InAChMenu").PerformClick();
            Choose(panel, "copyInputChannelToolStripMenuItem");
            Ui.Get<Button>(panel, "InBChMenu").PerformClick();
            Choose(panel, "pasteInputChannelToolStripMenuItem");
            Ui.WaitFor(() => !main.RecallFg);
            // Input A's -3 dB, stored as -30, lands on input B (channel 1).
            Assert.Equal(-30, BitConverter.ToInt16(Ui.DeviceProgm(main), MainForm.OfsChVolume + 2));
        }

        [Theory]
        [InlineData(3, 4)]
        [InlineData(2, 3)]
        public void EditorBypassShowsAndHidesTheBadges(int type, int inputs)
        {
            Control panel = Start(type, inputs, out MainForm main);
            // Opens output 1's PEQ, A's PEQ and output 1's limiter, whose Bp_CB boxes are clicked
            // below.
            Icon(panel, 432, 24);
            Icon(panel, 226, 98);
            Icon(panel, 574, 24);
            Assert.False(Badge(panel, 438, 53));
            // Bypassing a PEQ writes 0 to its byte at OfsEQFiltrEn + channel and draws its badge.
            Ui.Raise(Ui.Get<CheckBox>(main.Out1PEQForm, "Bp_CB"), "OnClick", EventArgs.Empty);
            Assert.Equal(0, Ui.DeviceProgm(main)[MainForm.OfsEQFiltrEn + 4]);
            Assert.True(Badge(panel, 438, 53));
            Ui.Raise(Ui.Get<CheckBox>(main.InAPEQForm, "Bp_CB"), "OnClick", EventArgs.Empty);
            Assert.Equal(0, Ui.DeviceProgm(main)[MainForm.OfsEQFiltrEn]);
            Assert.True(Badge(panel, 232, 127));
            // The factory limiters are bypassed: the badge goes when the limiter is switched on.
            Assert.True(Badge(panel, 580, 53));
            Ui.Raise(Ui.Get<CheckBox>(main.Out1LimiterForm, "Bp_CB"), "OnClick", EventArgs.Empty);
            Assert.Equal(1, Ui.DeviceProgm(main)[MainForm.OfsLimiter + 4]);
            Assert.False(Badge(panel, 580, 53));
            // Clicking the PEQ bypass again removes the badge.
            Ui.Raise(Ui.Get<CheckBox>(main.Out1PEQForm, "Bp_CB"), "OnClick", EventArgs.Empty);
            Assert.False(Badge(panel, 438, 53));
        }

        [Theory]
        [InlineData(3, 4)]
        [InlineData(2, 3)]
        public void LockedPanelRefusesEditsButMutesUntilUnlocked(int type, int inputs)
        {
            // With a four-digit password the device starts locked, and SystemLock 2 matches the
            // lock state DspDevice reports in that case.
            Control panel = Start(type, inputs, out MainForm main, "1234");
            PictureBox rot = Ui.Get<PictureBox>(panel, "pb_ShowRot");
            Assert.Equal(2, main.SystemLock);
            // While locked, icons open no editor, the channel menu stays shut, and drags, Delete
            // and the matrix menu change no route.
            Icon(panel, 525, 24);
            Assert.Empty(Application.OpenForms.OfType<FormGain>());
            Ui.Get<Button>(panel, "InAChMenu").PerformClick();
            Assert.False(MenuOpen(panel, "InpChMenu"));
            Drag(rot, In[0], Out[1]);
            Click(rot, Out[0]);
            Ui.Raise(rot, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Click(rot, Empty, MouseButtons.Right);
            Assert.False(MenuOpen(panel, "RotMrMenu"));
            Assert.Equal(new byte[] { 1, 2, 1, 2, 1, 2 }, DeviceRot(main, 6));
            // Mute still reaches the device while locked.
            Ui.Get<Button>(panel, "Out1Muted_BT").PerformClick();
            Assert.Equal(1, Ui.DeviceProgm(main)[MainForm.OfsChMuteFlag + 4]);
            // Ui.AnswerPassword is called before the Unlock menu item. After it SystemLock is 1
            // and edits go through: A→2 makes output 2's byte 3.
            Ui.AnswerPassword("1234");
            Ui.Menu(main, "Unlock_MenuItem");
            Assert.Equal(1, main.SystemLock);
            Drag(rot, In[0], Out[1]);
            Assert.Equal(3, DeviceRot(main, 2)[1]);
            Icon(panel, 525, 24);
            Assert.Same(main.Out1GainForm, Application.OpenForms.OfType<FormGain>().Single());
            Ui.Get<Button>(panel, "InAChMenu").PerformClick();
            // Choose asserts that the input menu now opens.
            Choose(panel, "copyInputChannelToolStripMenuItem");
        }

        [Theory]
        [InlineData(3, 4)]
        [InlineData(2, 3)]
        public void ConnectAndRecallShowTheDevicesRoutingMutesAndBadges(int type, int inputs)
        {
            Control panel = Start(type, inputs, out MainForm main);
            PictureBox rot = Ui.Get<PictureBox>(panel, "pb_ShowRot");
            Button mute = Ui.Get<Button>(panel, "Out1Muted_BT");
            // A→1 runs from (12, 89) to (102, 15).
            Assert.True(Line(rot, 57, 52));
            // Clears the routes, mutes output 1 and switches its limiter on, so the recall below
            // must undo each change.
            Click(rot, Empty, MouseButtons.Right);
            Choose(panel, "Clear_Matrix");
            mute.PerformClick();
            Icon(panel, 574, 24);
            Ui.Raise(Ui.Get<CheckBox>(main.Out1LimiterForm, "Bp_CB"), "OnClick", EventArgs.Empty);
            Assert.False(Line(rot, 57, 52));
            Assert.False(Badge(panel, 580, 53));
            // DspDevice fills every preset slot with the factory program. Recalling slot 0 brings
            // back routing 1, 2, 1, 2…, an unmuted output 1 with a white face, and the bypassed
            // limiter's badge with Bp_CB checked.
            Ui.Menu(main, "RecallPreset_MenuItem");
            RecallForm dialog = Ui.Open<RecallForm>();
            Ui.Get<ListBox>(dialog, "PresetListBox").SelectedIndex = 0;
            Ui.Get<Button>(dialog, "Recall_BT").PerformClick();
            Ui.WaitFor(() => !main.RecallFg);
            Assert.Equal(new byte[] { 1, 2, 1, 2, 1, 2, 1, 2 }, main.RotMixerData);
            Assert.True(Line(rot, 57, 52));
            Assert.Equal(0, main.ChMuteFlag[4]);
            Assert.Equal(Color.White.ToArgb(), Face(mute).ToArgb());
            Assert.True(Badge(panel, 580, 53));
            Assert.True(Ui.Get<CheckBox>(main.Out1LimiterForm, "Bp_CB").Checked);
        }
    }
}
