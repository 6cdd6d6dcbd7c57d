/*
 * Checks the preview toolbar of the iPhonepick form and the preview files it leaves behind. Each
 * test first deletes the preview folder and loads one apk of three tracks. Playing an entry writes
 * it into that folder and drives the media graph. The tests then check the toolbar buttons'
 * Enabled states, m_CurrentStatus, the files written and what closing the form shows.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using QuartzTypeLib;
using Xunit;

namespace 手机游戏音乐提取精灵.Tests
{
    public class PreviewTests
    {
        /// <summary>
        /// The folder under the system temp path where previews are written, as the assertions
        /// below expect.
        /// </summary>
        static readonly string Extract = Path.Combine(Path.GetTempPath(), "iPhoneExtract");
        /// <summary>
        /// Kept so the previewed two.ogg can be compared byte for byte.
        /// </summary>
        static readonly byte[] Two = Ui.Bytes(700, 7);

        // An archive of three tracks, added and shown, with no preview files left from before.
        static CheckedListBox Load(iPhonepick form)
        {
            // Deleting first means every file checked later came from this test.
            if (Directory.Exists(Extract))
            {
                Directory.Delete(Extract, true);
            }
            Ui.Add(form, Ui.Archive("game.apk", "res/raw/one.mp3", Ui.Bytes(600, 6), "res/raw/two.ogg", Two, "res/raw/three.wav", Ui.Bytes(800, 8)));
            return Ui.Get<CheckedListBox>(form, "checkedListBox1");
        }

        static void Press(iPhonepick form, string button)
        {
            ToolBar bar = Ui.Get<ToolBar>(form, "toolBar1");
            // Raises the toolbar's ButtonClick for that button, as a click on it would.
            Ui.Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(Ui.Get<ToolBarButton>(form, button)));
        }

        static bool Enabled(iPhonepick form, string button)
        {
            return Ui.Get<ToolBarButton>(form, button).Enabled;
        }

        static string Status(iPhonepick form)
        {
            // The status value as text: Running, Paused or Stopped in these tests.
            return Ui.Get<object>(form, "m_CurrentStatus").ToString();
        }

        // Previews the first entry, then closes the window, answering 是 to any question.
        static List<string> PlayAndClose(iPhonepick form, CheckedListBox entries)
        {
            entries.SelectedIndex = 0;
            Press(form, "tsbtn_play");
            return Ui.Modal(() =>
            {
                form.Close();
                Ui.Pump(() => form.IsDisposed);
            }, Ui.Answer(DialogResult.Yes));
        }

        // Job 12.
        [Fact]
        public void Toolbar_plays_pauses_stops_and_moves_through_the_entries()
        {
            Ui.Run(form =>
            {
                CheckedListBox entries = Load(form);
                // Play stays disabled until an entry is selected; a middle entry enables previous
                // and next too.
                Assert.False(Enabled(form, "tsbtn_play"));
                entries.SelectedIndex = 1;
                Assert.True(Enabled(form, "tsbtn_play") && Enabled(form, "tsbtn_pre") && Enabled(form, "tsbtn_next"));

                Press(form, "tsbtn_play");
                // Playing extracts the selected entry into the preview folder with its bytes
                // unchanged.
                Assert.Equal(Two, File.ReadAllBytes(Path.Combine(Extract, "two.ogg")));
                Assert.Equal("Running", Status(form));
                Assert.True(Enabled(form, "tsbtn_pause") && Enabled(form, "tsbtn_stop"));
                // While running, play is disabled and pause and stop are enabled.
                Assert.False(Enabled(form, "tsbtn_play"));

                Press(form, "tsbtn_pause");
                Assert.Equal("Paused", Status(form));
                Assert.True(Enabled(form, "tsbtn_play"));

                // A position set before stopping shows that stop rewinds to 0.
                Ui.Get<IMediaPosition>(form, "m_objMediaPosition").CurrentPosition = 3;
                Press(form, "tsbtn_stop");
                Assert.Equal("Stopped", Status(form));
                Assert.Equal(0, Ui.Get<IMediaPosition>(form, "m_objMediaPosition").CurrentPosition);
                Assert.False(Enabled(form, "tsbtn_stop"));

                // Next moves to the following entry and extracts it; at the last entry next is
                // disabled.
                Press(form, "tsbtn_next");
                Assert.Equal(2, entries.SelectedIndex);
                Assert.True(File.Exists(Path.Combine(Extract, "three.wav")));
                Assert.False(Enabled(form, "tsbtn_next"));
                Press(form, "tsbtn_pre");
                // Previous twice from the last entry reaches the first, which plays again after
                // the stop, and previous is disabled there.
                Press(form, "tsbtn_pre");
                Assert.Equal(0, entries.SelectedIndex);
                Assert.True(File.Exists(Path.Combine(Extract, "one.mp3")));
                Assert.Equal("Running", Status(form));
                Assert.False(Enabled(form, "tsbtn_pre"));
            });
        }

        [Fact]
        public void A_file_the_graph_cannot_open_gives_the_DirectX_message_and_ends_the_program()
        {
            Ui.Run(form =>
            {
                CheckedListBox entries = Load(form);
                // A directory takes the preview file's path, so the preview can't be opened as a
                // file.
                Directory.CreateDirectory(Path.Combine(Extract, "one.mp3"));
                entries.SelectedIndex = 0;
                List<string> shown = Ui.Modal(() => Press(form, "tsbtn_play"), Ui.Answer(DialogResult.OK));
                // The form shows the DirectX message (DirectX 9.0 or later may not be installed)
                // and then closes itself.
                Assert.Contains("载入提示|你的电脑可能未安装DirectX9.0或更高版本！", shown);
                Assert.True(form.IsDisposed);
            });
        }

        // Job 13.
        [Fact]
        public void Closing_asks_before_deleting_the_preview_files()
        {
            Ui.Run(form =>
            {
                CheckedListBox entries = Load(form);
                List<string> shown = PlayAndClose(form, entries);
                // Closing asks whether to delete the one preview file made, giving its size in Mb;
                // answering Yes deletes it.
                Assert.Equal(new[] { "是否删除临时文件|试听（看）过程中共产生了1个临时文件(约0Mb），关闭之前需要删除它们吗？" }, shown);
                Assert.Empty(Directory.GetFiles(Extract));
            });
        }

        [Fact]
        public void Closing_with_auto_delete_removes_the_preview_files_without_asking()
        {
            Ui.Run(form =>
            {
                CheckedListBox entries = Load(form);
                // The settings dialog turns on auto-delete, which sysset stores in
                // IniFiles.isAutoDel and SetInfo.ini.
                Ui.Modal(() => Ui.Click(form, "btn_set"), dialog =>
                {
                    Ui.Get<CheckBox>(dialog, "chk_autodel").Checked = true;
                    Ui.Click(dialog, "btn_save");
                });
                List<string> shown = PlayAndClose(form, entries);
                // With auto-delete on, closing asks nothing and still removes the preview files.
                Assert.Empty(shown);
                Assert.Empty(Directory.GetFiles(Extract));
            });
        }
    }
}
