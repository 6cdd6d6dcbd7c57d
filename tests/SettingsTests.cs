/*
 * Tests the settings dialog, the ini reader and writer, and the about dialog. The window tests run
 * through Ui.Run, which gives each test a fresh working folder holding its own copy of
 * SetInfo.ini, so saved values never leak between tests. Save opens the settings dialog modally
 * from btn_set, fills it and saves. The first test then checks the saved values in the ini file,
 * the label, IsAutoDel and the next archive scan. The ini test uses a file in a new folder
 * instead.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 手机游戏音乐提取精灵.Tests
{
    public class SettingsTests
    {
        static void Save(iPhonepick form, string filter, bool autodel)
        {
            // The click blocks inside ShowDialog, so the timer in Ui.Modal hands the dialog to
            // this lambda. A failed assert there cancels the dialog and is rethrown after it
            // closes.
            Ui.Modal(() => Ui.Click(form, "btn_set"), dialog =>
            {
                Assert.IsType<sysset>(dialog);
                Ui.Get<TextBox>(dialog, "txt_filter").Text = filter;
                Ui.Get<CheckBox>(dialog, "chk_autodel").Checked = autodel;
                Ui.Click(dialog, "btn_save");
            });
        }

        // Job 10: a saved filter lands in SetInfo.ini, the label and the next scan.
        [Fact]
        public void Saved_settings_reach_the_file_the_label_and_the_next_scan()
        {
            string ipa = Ui.Archive("game.ipa", "Payload/a.mp3", new byte[5], "Payload/b.ogg", new byte[5]);
            Ui.Run(form =>
            {
                // Closed without saving: the main window follows what the file holds.
                new IniFiles("SetInfo.ini").WriteString("AutoDel", "IsAutoDel", "True");
                // True was written to the file before the dialog opened, so after a cancel
                // IsAutoDel must read True.
                Ui.Modal(() => Ui.Click(form, "btn_set"), dialog => Ui.Click(dialog, "btn_cancel"));
                Assert.True(Ui.Get<bool>(form, "IsAutoDel"));

                Save(form, "|.ogg|", false);
                // The saved filter "|.ogg|" appears in the label as ".ogg", without the bars.
                Assert.Equal("文件过滤：.ogg", Ui.Get<Label>(form, "lbl_filter").Text);
                Assert.False(Ui.Get<bool>(form, "IsAutoDel"));
                IniFiles ini = new IniFiles("SetInfo.ini");
                Assert.Equal("|.ogg|", ini.ReadString("Spliter", "filter", ""));
                Assert.Equal("False", ini.ReadString("AutoDel", "IsAutoDel", ""));
                Ui.Add(form, ipa);
                // Only the .ogg entry passes the filter, and its 5 bytes show as 0KB.
                Assert.Equal(new[] { "b.ogg(约0KB)" }, Ui.Get<CheckedListBox>(form, "checkedListBox1").Items.Cast<string>());

                // An empty filter switches the label to its no-filter text.
                Save(form, "", true);
                Assert.Equal("  未设置任何过滤", Ui.Get<Label>(form, "lbl_filter").Text);
            });
        }

        [Fact]
        public void IniFiles_reads_defaults_and_writes_missing_keys_and_sections()
        {
            string path = Path.Combine(Ui.NewFolder(), "SetInfo.ini");
            IniFiles ini = new IniFiles(path);
            // The file does not exist yet, so the default comes back.
            Assert.Equal("none", ini.ReadString("Spliter", "filter", "none"));
            File.WriteAllLines(path, new[] { "[Spliter]", "filter = |.mp3|", "[AutoDel]" });
            // Section and key match regardless of case, and the spaces around = are dropped.
            Assert.Equal("|.mp3|", ini.ReadString("spliter", "FILTER", "none"));
            // A key is looked up only within its own section.
            Assert.Equal("none", ini.ReadString("AutoDel", "filter", "none"));
            Assert.Equal("none", ini.ReadString("Other", "filter", "none"));
            ini.WriteString("AutoDel", "IsAutoDel", "True");
            ini.WriteString("Spliter", "filter", "|.ogg|");
            ini.WriteString("Other", "key", "value");
            // An existing key is rewritten without spaces. A missing key goes at the end of its
            // section, and a missing section goes at the end of the file.
            Assert.Equal(new[] { "[Spliter]", "filter=|.ogg|", "[AutoDel]", "IsAutoDel=True", "[Other]", "key=value" }, File.ReadAllLines(path));
        }

        // Job 11.
        [Fact]
        public void About_opens_as_a_modal_dialog_and_closes()
        {
            Ui.Run(form =>
            {
                Form about = null;
                Ui.Modal(() => Ui.Click(form, "button1"), dialog =>
                {
                    about = dialog;
                    Ui.Click(dialog, "btn_ok");
                });
                Assert.IsType<关于游戏音乐提取精灵>(about);
                Assert.Equal("游戏音乐提取精灵 V1.0", Ui.Get<Label>(about, "lbl_name").Text);
                // Pressing btn_ok leaves the dialog hidden once ShowDialog returns.
                Assert.False(about.Visible);
            });
        }
    }
}
