/*
 * Drives MainForm through its menus and dialogs to check the password lock, whose SystemLock goes
 * from 2 to 1 to 0 as the stored password unlocks and then removes it, and the language switch.
 * Answers to prompts are queued before the menu item that raises them.
 */
using System.Windows.Forms;
using Xunit;

namespace DSP_Software.Tests
{
    public class PasswordLanguageTests
    {
        [Fact]
        public void PasswordLocksUnlocksOnlyWithStoredOneAndCanBeRemoved()
        {
            MainForm main = Ui.Start(password: "1234");
            Assert.Equal(2, main.SystemLock);
            bool warned = false;
            Ui.AnswerPassword("9999");
            // A wrong password must raise the warning box; closing it lets the unlock call return.
            Ui.Answer("MessageBoxForm", f => { warned = true; f.Close(); });
            Ui.Menu(main, "Unlock_MenuItem");
            Assert.True(warned);
            Assert.Equal(2, main.SystemLock);
            Ui.AnswerPassword("1234");
            Ui.Menu(main, "Unlock_MenuItem");
            Assert.Equal(1, main.SystemLock);
            // After this change SystemLock is 0 and byte 3 of the device's identify reply is 0.
            Ui.AnswerPassword("1234", "----");
            Ui.Menu(main, "ChangePW_MenuItem");
            Assert.Equal(0, main.SystemLock);
            Assert.Equal(0, Ui.Ask(main, MainForm.DeviceAddr, MainForm.CmdIdentify)[3]);
        }

        [Fact]
        public void LanguageSwitchesMainFormAndOpenDialogs()
        {
            MainForm main = Ui.Start();
            // Both dialogs open before the switch, so already open dialogs must be retitled too.
            Ui.Menu(main, "SavePreset_MenuItem");
            Ui.Menu(main, "RecallPreset_MenuItem");
            Ui.Menu(main, "Chinese_MenuItem");
            Assert.Equal("预设", main.MainMenuStrip.Items[0].Text);
            Assert.StartsWith("DSP_Software      预设:  ", main.Text);
            Assert.Equal("保存预设到设备", Ui.Open<SaveForm>().Text);
            Assert.Equal("从设备调用预设", Ui.Open<RecallForm>().Text);
            Ui.Menu(main, "English_MenuItem");
            Assert.Equal("Preset", main.MainMenuStrip.Items[0].Text);
            Assert.Equal("Save Preset from Device", Ui.Open<SaveForm>().Text);
        }
    }
}
