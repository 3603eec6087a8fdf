using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DSP_Software.Tests
{
    public class PresetTests
    {
        private static void SetName(MainForm main, string name)
        {
            Ui.Menu(main, "PresetName_MenuItem");
            FormEPName dialog = Ui.Open<FormEPName>();
            Ui.Get<TextBox>(dialog, "PresetName_TB").Text = name;
            Ui.Get<Button>(dialog, "OK_BT").PerformClick();
            Ui.Pump();
        }

        private static void SaveAs(MainForm main, int slot, string name)
        {
            Ui.Menu(main, "SavePreset_MenuItem");
            SaveForm dialog = Ui.Open<SaveForm>();
            Ui.Get<ListBox>(dialog, "PresetListBox").SelectedIndex = slot;
            Ui.Get<TextBox>(dialog, "PrName_TB").Text = name;
            Ui.Get<Button>(dialog, "Save_BT").PerformClick();
            Ui.WaitFor(() => !main.SaveFg);
        }

        [Fact]
        public void SaveStoresProgramAndNameInSlotAndListsIt()
        {
            MainForm main = Ui.Start();
            byte[] before = Ui.DeviceProgm(main);
            SaveAs(main, 3, "Stage Left");
            SaveForm dialog = Ui.Open<SaveForm>();
            Assert.Equal(Cursors.Default, main.Cursor);
            Assert.Equal(Cursors.Default, dialog.Cursor);
            Assert.Equal("04  Stage Left", ((string)Ui.Get<ListBox>(dialog, "PresetListBox").Items[3]).TrimEnd());
            byte[] names = Ui.Ask(main, MainForm.DeviceAddr, MainForm.CmdReadNames);
            Assert.Equal("Stage Left", Ui.Text20(names, 60));
            Ui.Ask(main, MainForm.DeviceAddr, MainForm.CmdRecallPreset, 3);
            byte[] slot = Ui.DeviceProgm(main);
            Assert.Equal("Stage Left", Ui.Text20(slot, MainForm.OfsProgmName));
            Assert.Equal(before.Take(MainForm.OfsProgmName), slot.Take(MainForm.OfsProgmName));
        }

        [Fact]
        public void RecallLoadsSlotAndShowsItsName()
        {
            MainForm main = Ui.Start();
            SetName(main, "Band");
            SaveAs(main, 5, "Band");
            SetName(main, "Other");
            Ui.Menu(main, "RecallPreset_MenuItem");
            RecallForm dialog = Ui.Open<RecallForm>();
            Ui.Get<ListBox>(dialog, "PresetListBox").SelectedIndex = 5;
            Ui.Get<Button>(dialog, "Recall_BT").PerformClick();
            Assert.True(dialog.IsDisposed);
            Ui.WaitFor(() => !main.RecallFg);
            Assert.Equal("Band", Ui.Text20(main.ProgmName, 0));
            Assert.Equal("Band", Ui.Text20(Ui.DeviceProgm(main), MainForm.OfsProgmName));
            Assert.EndsWith("Preset:  Band", main.Text.TrimEnd());
        }

        [Fact]
        public void NameIsSentAndShownInTitle()
        {
            MainForm main = Ui.Start();
            SetName(main, "Live");
            Assert.Equal("Live", Ui.Text20(Ui.DeviceProgm(main), MainForm.OfsProgmName));
            Assert.Equal("DSP_Software      Preset:  Live", main.Text.TrimEnd());
        }

        [Fact]
        public void OfflineStartKeepsDialogsWorkingAndSendsNothing()
        {
            MainForm main = Ui.Start(type: -1);
            Assert.Equal(0, main.OnlineFg);
            SetName(main, "Offline");
            SaveAs(main, 0, "Offline");
            Assert.Equal("Default", Ui.Text20(Ui.DeviceProgm(main), MainForm.OfsProgmName));
            Assert.Equal("", Ui.Text20(Ui.Ask(main, MainForm.DeviceAddr, MainForm.CmdReadNames), 0));
            Assert.Equal("DSP_Software      Preset:  Offline", main.Text.TrimEnd());
        }
    }
}
