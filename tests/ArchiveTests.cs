using System;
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
        // Job 2: archives added through the 添加 button are listed and scanned with the filter.
        [Fact]
        public void Add_lists_each_archive_and_keeps_the_filtered_entries()
        {
            string ipa = Ui.Archive("game.ipa", "Payload/Game.app/", new byte[0], "Payload/Game.app/Sounds/bgm.mp3", Ui.Bytes(3000, 1), "Payload/Game.app/icon.png", Ui.Bytes(10, 2), "Payload/Game.app/sfx/hit.ogg", Ui.Bytes(500, 3));
            string apk = Ui.Archive("game.apk", "assets/music/theme.ogg", Ui.Bytes(2048, 4));
            Ui.Run(form =>
            {
                Assert.Equal("文件过滤：|.mp3|.ogg|.wav|.caf|.m4a|", Ui.Get<Label>(form, "lbl_filter").Text);
                Assert.Empty(Ui.Add(form, ipa, apk));
                Assert.Equal(new[] { ipa, apk }, Ui.Get<ListBox>(form, "listBox1").Items.Cast<string>());
                Assert.Equal("加载完成，共3/5个符合要求的文件", Ui.Get<ToolStripStatusLabel>(form, "lbl_status").Text);
                Assert.Equal(new[] { "bgm.mp3(约2KB)", "hit.ogg(约0KB)" }, Ui.Get<CheckedListBox>(form, "checkedListBox1").Items.Cast<string>());
            });
        }
    }
}
