/*
 * Drives the iPhonepick form through its archive jobs: adding archives from the open dialog or by
 * drag and drop, ticking entries by hand or by menu, extracting ticked or all entries, and
 * removing or clearing archives. Each test builds small archives in a new folder. It then checks
 * the form's controls, its private per-archive lists, the tick count in FileNeedToTrans and the
 * messages it shows. Loads and extractions run on background workers, so tests wait for the named
 * worker to stop being busy before asserting.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 手机游戏音乐提取精灵.Tests
{
    public class ArchiveTests
    {
        /// <summary>
        /// Fixed contents, kept so extracted files can be compared byte for byte with what went
        /// into the archives.
        /// </summary>
        static readonly byte[] Bgm = Ui.Bytes(3000, 1);
        static readonly byte[] Hit = Ui.Bytes(500, 3);
        static readonly byte[] Theme = Ui.Bytes(2048, 4);

        /// <summary>
        /// game.ipa holds a folder entry, bgm.mp3, icon.png and hit.ogg; only the two audio entries
        /// pass the default filter, which the entry list assertions rely on. Passing a folder lets
        /// two archives share it.
        /// </summary>
        static string Ipa(string folder = null)
        {
            return Ui.Archive(Path.Combine(folder ?? Ui.NewFolder(), "game.ipa"), "Payload/Game.app/", new byte[0], "Payload/Game.app/Sounds/bgm.mp3", Bgm, "Payload/Game.app/icon.png", Ui.Bytes(10, 2), "Payload/Game.app/sfx/hit.ogg", Hit);
        }

        /// <summary>
        /// game.apk holds one entry, theme.ogg, which passes the filter.
        /// </summary>
        static string Apk(string folder = null)
        {
            return Ui.Archive(Path.Combine(folder ?? Ui.NewFolder(), "game.apk"), "assets/music/theme.ogg", Theme);
        }

        /// <summary>
        /// The form's count of ticked entries across all archives, as the tests below check it.
        /// </summary>
        static int Count(iPhonepick form)
        {
            return Ui.Get<int>(form, "FileNeedToTrans");
        }

        static void Select(iPhonepick form, int archive)
        {
            Ui.Get<ListBox>(form, "listBox1").SelectedIndex = archive;
        }

        // A user selects an entry, then ticks it.
        static void Tick(iPhonepick form, int entry)
        {
            CheckedListBox list = Ui.Get<CheckedListBox>(form, "checkedListBox1");
            list.SelectedIndex = entry;
            // Toggles rather than sets, so ticking an entry twice leaves it as it was.
            list.SetItemChecked(entry, !list.GetItemChecked(entry));
        }

        static void Menu(iPhonepick form, string item)
        {
            Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
        }

        static void Wait(iPhonepick form, string worker)
        {
            Ui.Pump(() => !Ui.Get<BackgroundWorker>(form, worker).IsBusy);
        }

        // Jobs 1 and 2: the filter comes from SetInfo.ini; archives picked in the open dialog,
        // whose first filter offers every kind that it names, are listed and scanned.
        [Fact]
        public void Add_lists_each_archive_and_keeps_the_filtered_entries()
        {
            string folder = Ui.NewFolder();
            string ipa = Ipa(folder), apk = Apk(folder);
            // game.pxl and readme.txt are there only to show which kinds the open dialog offers.
            File.WriteAllText(Path.Combine(folder, "game.pxl"), "");
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "");
            string[] offered = null;
            Ui.Run(form =>
            {
                // The label shows the filter from SetInfo.ini as stored, pipes included.
                Assert.Equal("文件过滤：|.mp3|.ogg|.wav|.caf|.m4a|", Ui.Get<Label>(form, "lbl_filter").Text);
                // Adding shows no message when every picked file is a readable archive.
                Assert.Empty(Ui.Modal(() =>
                {
                    Ui.Click(form, "btn_addfile");
                    Wait(form, "backgound_load");
                }, dialog =>
                {
                    offered = Ui.Offered(dialog, folder);
                    Ui.Answer(DialogResult.OK, ipa, apk)(dialog);
                }));
                // The first filter offers .ipa, .apk and .pxl files and leaves readme.txt out.
                Assert.Equal(new[] { "game.apk", "game.ipa", "game.pxl" }, offered.OrderBy(n => n));
                Assert.Equal(new[] { ipa, apk }, Ui.Get<ListBox>(form, "listBox1").Items.Cast<string>());
                // 3/5: the ipa's folder entry, bgm.mp3, icon.png and hit.ogg plus the apk's
                // theme.ogg make five entries, and three of them have a filtered extension.
                Assert.Equal("加载完成，共3/5个符合要求的文件", Ui.Get<ToolStripStatusLabel>(form, "lbl_status").Text);
                Assert.True(Ui.Get<GroupBox>(form, "groupBox1").Enabled && Ui.Get<GroupBox>(form, "groupBox2").Enabled);
                // Only the first archive's matching entries are shown, each as its file name with
                // an approximate size in KB.
                Assert.Equal(new[] { "bgm.mp3(约2KB)", "hit.ogg(约0KB)" }, Ui.Get<CheckedListBox>(form, "checkedListBox1").Items.Cast<string>());
            });
        }

        // A file that is not a zip is dropped, first or in the middle, and the archives after it
        // are still scanned.
        [Fact]
        public void Add_refuses_a_listed_archive_and_drops_a_file_that_is_not_a_zip()
        {
            string ipa = Ipa(), apk = Apk();
            string bad = Path.Combine(Ui.NewFolder(), "bad.ipa");
            File.WriteAllText(bad, "not a zip");
            Ui.Run(form =>
            {
                // A file that is not a zip, placed first, is dropped and the ipa after it still
                // loads.
                Ui.Add(form, bad, ipa);
                Assert.Equal(new[] { "bgm.mp3(约2KB)", "hit.ogg(约0KB)" }, Ui.Get<CheckedListBox>(form, "checkedListBox1").Items.Cast<string>());
                List<string> shown = Ui.Add(form, ipa, bad, apk);
                // The duplicate message has an empty caption, and both messages come in the order
                // the files were given; carriage returns are removed before comparing.
                Assert.Equal(new[] { "|文件" + ipa + "已存在，未添加到列表中", "导入终止|存在不能识别的文件！\n" + bad }, shown.Select(s => s.Replace("\r", "")));
                Assert.Equal(new[] { ipa, apk }, Ui.Get<ListBox>(form, "listBox1").Items.Cast<string>());
                // Every per-archive list keeps exactly one slot per listed archive, so the refused
                // duplicate and the dropped file leave nothing behind; the lists are indexed by
                // archive position.
                Assert.Equal(2, Ui.Get<ArrayList>(form, "filepath").Count);
                foreach (string list in new[] { "filearray", "backgroundfile", "outputfilename", "tmpputfilename", "filesize" })
                {
                    Assert.Equal(2, Ui.Get<List<ArrayList>>(form, list).Count);
                }
                Select(form, 1);
                // Selecting the second archive replaces the entry list with its own entries.
                Assert.Equal(new[] { "theme.ogg(约2KB)" }, Ui.Get<CheckedListBox>(form, "checkedListBox1").Items.Cast<string>());
            });
        }

        // Job 3.
        [Fact]
        public void Drop_adds_supported_archives_and_refuses_others_and_duplicates()
        {
            // A .zip is accepted too, and an entry in nested folders is shown by its file name
            // alone.
            string zip = Ui.Archive("music.zip", "a/b/song.wav", Theme);
            string txt = Path.Combine(Ui.NewFolder(), "notes.txt");
            Ui.Run(form =>
            {
                ListBox files = Ui.Get<ListBox>(form, "listBox1");
                DragEventArgs enter = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { txt }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
                Ui.Call(files, "OnDragEnter", enter);
                // Dragging a file of an unsupported kind over the list offers no drop.
                Assert.Equal(DragDropEffects.None, enter.Effect);

                List<string> shown = Ui.Modal(() =>
                {
                    // The zip is added and the txt refused with a message; the second drop of the
                    // same zip is refused as a duplicate.
                    Ui.Call(files, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { zip, txt }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                    Wait(form, "backgound_load");
                    Ui.Call(files, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { zip }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                    Wait(form, "backgound_load");
                }, Ui.Answer(DialogResult.OK));
                Assert.Equal(new[] { "载入错误|不支持的文件格式！\n" + txt, "文件重复|文件" + zip + "已存在，未添加到列表中" }, shown.Select(s => s.Replace("\r", "")));
                Assert.Equal(new[] { zip }, files.Items.Cast<string>());
                Assert.True(Ui.Get<GroupBox>(form, "groupBox1").Enabled && Ui.Get<GroupBox>(form, "groupBox2").Enabled);
                Assert.Equal(new[] { "song.wav(约2KB)" }, Ui.Get<CheckedListBox>(form, "checkedListBox1").Items.Cast<string>());
            });
        }

        // Jobs 4 and 5.
        [Fact]
        public void Ticks_follow_each_archive_and_the_count()
        {
            string ipa = Ipa(), apk = Apk();
            Ui.Run(form =>
            {
                Ui.Add(form, ipa, apk);
                CheckedListBox entries = Ui.Get<CheckedListBox>(form, "checkedListBox1");
                Tick(form, 1);
                // The tick stores the entry's full path inside the archive, not its shown name.
                Assert.Equal(new[] { "Payload/Game.app/sfx/hit.ogg" }, Ui.Get<List<ArrayList>>(form, "outputfilename")[0].Cast<string>());
                Select(form, 1);
                Assert.Equal(new[] { "theme.ogg(约2KB)" }, entries.Items.Cast<string>());
                // Ticks belong to each archive, so the apk's entry starts unticked.
                Assert.False(entries.GetItemChecked(0));
                Menu(form, "toolStripMenuItem1");
                // toolStripMenuItem1 ticks every entry of the selected archive: hit.ogg plus
                // theme.ogg makes 2.
                Assert.Equal(2, Count(form));
                Select(form, 0);
                // Going back to the ipa restores its ticks as they were.
                Assert.Equal(new[] { false, true }, Enumerable.Range(0, 2).Select(entries.GetItemChecked));
                Menu(form, "toolStripMenuItem1");
                // Ticking all in the ipa only adds bgm.mp3, so the count goes to 3 and
                // outputfilename holds no duplicate path.
                Assert.Equal(3, Count(form));
                Assert.Equal(2, Ui.Get<List<ArrayList>>(form, "outputfilename")[0].Count);
                Menu(form, "toolStripMenuItem2");
                // toolStripMenuItem2 unticks only the selected archive: 3 minus the ipa's 2 leaves
                // theme.ogg's 1.
                Assert.Equal(1, Count(form));
                Tick(form, 0);
                Tick(form, 0);
                Assert.Equal(1, Count(form));
            });
        }

        // Jobs 6 and 7: the chosen folder is used, an existing file is kept, and nothing ticked
        // gives a message.
        [Fact]
        public void Extract_writes_the_ticked_entries_into_the_chosen_folder()
        {
            string ipa = Ipa();
            string output = Ui.NewFolder();
            // An existing hit.ogg in the output folder, to show extraction leaves it alone.
            File.WriteAllText(Path.Combine(output, "hit.ogg"), "kept");
            Ui.Run(form =>
            {
                Ui.Add(form, ipa);
                // With nothing ticked the extract button only shows a message telling the user to
                // load the list and tick entries.
                Assert.Equal(new[] { "提示：已经有任务在运行|没有选中任何任务（加载列表，并打钩即可添加任务！" }, Ui.Modal(() => Ui.Click(form, "btn_extract"), Ui.Answer(DialogResult.OK)));
                Ui.Modal(() => Ui.Click(form, "btn_chosepath"), Ui.Answer(DialogResult.OK, output));
                // Cancelling the folder dialog keeps the folder chosen before.
                Ui.Modal(() => Ui.Click(form, "btn_chosepath"), Ui.Answer(DialogResult.Cancel));
                Assert.Equal(output, Ui.Get<TextBox>(form, "textBox1").Text);
                Menu(form, "toolStripMenuItem1");
                // The message comes when the worker ends, with the files written.
                Assert.Empty(Ui.Modal(() => Ui.Click(form, "btn_extract"), Ui.Answer(DialogResult.OK)));
                bool written = false;
                // The completion message is shown after the files are written, which the handler
                // checks while the message is still up.
                Assert.Equal(new[] { "任务完成|提取完成！" }, Ui.Modal(() => Wait(form, "background_outall"), f =>
                {
                    written = File.Exists(Path.Combine(output, "bgm.mp3"));
                    Ui.Answer(DialogResult.OK)(f);
                }));
                Assert.True(written);
                Assert.Equal(Bgm, File.ReadAllBytes(Path.Combine(output, "bgm.mp3")));
                // The existing hit.ogg keeps its text and no copy is added beside it, so the
                // folder holds exactly two entries.
                Assert.Equal("kept", File.ReadAllText(Path.Combine(output, "hit.ogg")));
                Assert.Equal(2, Directory.GetFileSystemEntries(output).Length);
            });
        }

        [Fact]
        public void Extract_without_a_folder_writes_beside_each_archive()
        {
            string ipa = Ipa(), apk = Apk();
            Ui.Run(form =>
            {
                Ui.Add(form, ipa, apk);
                Tick(form, 0);
                Select(form, 1);
                Tick(form, 0);
                Ui.Modal(() =>
                {
                    Ui.Click(form, "btn_extract");
                    Wait(form, "background_outall");
                }, Ui.Answer(DialogResult.OK));
                // With no folder chosen each archive gets a folder beside it named after its path
                // plus 的提取结果, holding only its ticked entries.
                Assert.Equal(new[] { Path.Combine(ipa + "的提取结果", "bgm.mp3") }, Directory.GetFiles(ipa + "的提取结果"));
                Assert.Equal(Theme, File.ReadAllBytes(Path.Combine(apk + "的提取结果", "theme.ogg")));
            });
        }

        // Job 8.
        [Fact]
        public void Extract_all_writes_every_match_and_restores_the_count()
        {
            string ipa = Ipa(), apk = Apk();
            string output = Ui.NewFolder();
            Ui.Run(form =>
            {
                Ui.Add(form, ipa, apk);
                Tick(form, 0);
                Ui.Modal(() => Ui.Click(form, "btn_chosepath"), Ui.Answer(DialogResult.OK, output));
                // Extract-all writes every matching entry of every archive whatever is ticked, on
                // backgroundWorker1, and afterwards the count is back to the single tick.
                Menu(form, "提取全部含未选中ToolStripMenuItem");
                Wait(form, "backgroundWorker1");
                Assert.Equal(new[] { "bgm.mp3", "hit.ogg", "theme.ogg" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(Hit, File.ReadAllBytes(Path.Combine(output, "hit.ogg")));
                Assert.Equal(1, Count(form));
            });
        }

        // Job 9.
        [Fact]
        public void Remove_and_clear_keep_every_list_in_step()
        {
            string ipa = Ipa(), apk = Apk();
            Ui.Run(form =>
            {
                ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(form, "cms_parent");
                // Opening the context menu with no archive loaded disables clearing and
                // extract-all.
                Ui.Call(form, "cms_parent_Opening", menu, new CancelEventArgs());
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "清空列表ToolStripMenuItem").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "提取全部含未选中ToolStripMenuItem").Enabled);
                Ui.Add(form, ipa, apk);
                // Ticks the ipa's two entries and then theme.ogg, a count of 3.
                Menu(form, "toolStripMenuItem1");
                Select(form, 1);
                Tick(form, 0);
                Select(form, 0);
                Ui.Call(form, "cms_parent_Opening", menu, new CancelEventArgs());
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "移除该项ToolStripMenuItem").Enabled);
                // Removing the selected ipa drops its two ticks, 3 minus 2 leaving 1, and the
                // entry list moves to the apk.
                Menu(form, "移除该项ToolStripMenuItem");
                Assert.Equal(1, Count(form));
                Assert.Equal(new[] { apk }, Ui.Get<ListBox>(form, "listBox1").Items.Cast<string>());
                Assert.Equal(new[] { "theme.ogg(约2KB)" }, Ui.Get<CheckedListBox>(form, "checkedListBox1").Items.Cast<string>());
                foreach (string list in new[] { "filearray", "backgroundfile", "outputfilename", "tmpputfilename", "filesize" })
                {
                    Assert.Single(Ui.Get<List<ArrayList>>(form, list));
                }
                // Clearing resets the count and empties every list.
                Menu(form, "清空列表ToolStripMenuItem");
                Assert.Equal(0, Count(form));
                Assert.Empty(Ui.Get<ArrayList>(form, "filepath"));
                Assert.Empty(Ui.Get<List<ArrayList>>(form, "filearray"));
                Assert.Empty(Ui.Get<CheckedListBox>(form, "checkedListBox1").Items);
            });
        }
    }
}
