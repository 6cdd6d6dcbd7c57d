/*
 * Lists zip-format app packages (ipa, pxl, apk, zip) and scans each one for entries whose
 * extension is in the filter read from SetInfo.ini. It then extracts the ticked entries, or all
 * filtered ones, either to a chosen folder or to a folder beside each archive. Per-archive state
 * lives in parallel lists indexed like filepath and listBox1's items: filearray and filesize hold
 * the scanned entries, outputfilename holds the ticked ones, and FileNeedToTrans counts them. The
 * background workers only marshal AddList and GetFiles back onto the window thread through Invoke.
 * A preview extracts one entry into the iPhoneExtract temp folder with GetFiles and plays it
 * through a DirectShow filter graph drawn in panel1, whose events arrive through WndProc. On
 * close, the temp files are offered for deletion, or deleted unasked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;

namespace 手机游戏音乐提取精灵
{
    public partial class iPhonepick : Form
    {
        /// <summary>
        /// Set just before Application.Exit is called from FormClosing; Exit raises FormClosing
        /// again, and with this true the second pass skips the prompt and the deletion and lets the
        /// form close.
        /// </summary>
        bool ErrWhenDel=false;
        /// <summary>
        /// True only when the AutoDel/IsAutoDel value in SetInfo.ini trims to exactly "True", or
        /// when the settings dialog sets it; then temp files are deleted on close without asking.
        /// </summary>
        bool IsAutoDel = false;
      //定义文件路径
        ArrayList filepath = new ArrayList();
        /// <summary>
        /// One list per archive, at the same index as filepath and listBox1's items, holding the
        /// full names of the entries whose extension matched the filter when that archive was
        /// scanned.
        /// </summary>
        List<ArrayList> filearray = new List<ArrayList>();
        /// <summary>
        /// Per archive, the entry names currently ticked in checkedListBox1; the normal extract
        /// passes it to GetFiles, and listBox1_SelectedIndexChanged uses it to restore the ticks.
        /// </summary>
        List<ArrayList> outputfilename = new List<ArrayList>();
        /// <summary>
        /// Per archive, holds at most the one entry being previewed, and only while PlaySingle runs
        /// GetFiles on it.
        /// </summary>
        List<ArrayList> tmpputfilename = new List<ArrayList>();
        /// <summary>
        /// Count of checked entries across all archives. GetFiles also uses it as the progress
        /// maximum and returns early on zero. FileNeedToTrans_Before holds the real count while
        /// extract-all overrides it.
        /// </summary>
        int FileNeedToTrans = 0;
        /// <summary>
        /// Holds the ticked count while extract-all adds every scanned entry to FileNeedToTrans;
        /// backgroundWorker1_RunWorkerCompleted puts it back.
        /// </summary>
        int FileNeedToTrans_Before = 0;
        /// <summary>
        /// Extensions an entry must have to be listed, compared by exact, case-sensitive string
        /// equality with what Path.GetExtension returns, so they only match when written with the
        /// leading dot.
        /// </summary>
        ArrayList fileformat = new ArrayList();
        /// <summary>
        /// Filled with the same entry names as filearray and removed at the same index.
        /// </summary>
        List<ArrayList> backgroundfile = new List<ArrayList>();
      
        /// <summary>
        /// Per archive, the ZipEntry.Size of each listed entry, at the same position as its name in
        /// filearray.
        /// </summary>
        List<ArrayList> filesize = new List<ArrayList>();
        /// <summary>
        /// Folder chosen with btn_chosepath; while it is blank, GetFiles writes each archive's
        /// entries to a folder named after that archive.
        /// </summary>
        string outpath = "";
       

        //扩展的windows消息
        const int WM_APP = 0x8000;
        /// <summary>
        /// The message ID the filter graph posts to this form through SetNotifyWindow, handled in
        /// WndProc; it lies in the WM_APP range kept for application-defined messages.
        /// </summary>
        const int WM_GRAPHNOTIFY = WM_APP + 1;
        //图形事件
        const int EC_COMPLETE = 0x01;
        //子窗体
        const int WS_CHILD = 0x40000000;
        //裁剪子窗体
        const int WS_CLIPCHILDREN = 0x02000000;
        //定义各个播放需要的图形接口
        private QuartzTypeLib.FilgraphManager m_objFilterGraph;
        /// <summary>
        /// These interface fields are all casts of m_objFilterGraph, set in LoadFile and cleared in
        /// CleanUp; they are null while no file is loaded.
        /// </summary>
        private QuartzTypeLib.IBasicAudio m_objBasicAudio;
        private QuartzTypeLib.IVideoWindow m_objVideoWindow;
        private QuartzTypeLib.IMediaEvent m_objMediaEvent;
        private QuartzTypeLib.IMediaEventEx m_objMediaEventEx;
        private QuartzTypeLib.IMediaPosition m_objMediaPosition;
        private QuartzTypeLib.IMediaControl m_objMediaControl;
        //当前多媒体状态
        private MediaStatus m_CurrentStatus;

        public iPhonepick()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Reads the extension filter and the auto-delete flag from SetInfo.ini, hooks up file
        /// dropping on listBox1 and sets the toolbar before anything is loaded.
        /// </summary>
        private void iPhonepick_Load(object sender, EventArgs e)
        {   
            // The background workers write to labels, list boxes, group boxes and the progress bar
            // directly, through Invoke on this thread. This turns off the check that would throw
            // on such calls from another thread.
            CheckForIllegalCrossThreadCalls = false;  //禁止跨线程操作检测
            //载入初始化设置      
         IniFiles initset = new IniFiles(@"SetInfo.ini");
         // The filter is stored as one '|'-separated string; empty pieces, such as the one after a
         // trailing '|', are skipped, so ".mp3|.wav|" yields ".mp3" and ".wav".
         string filterfromini = initset.ReadString("Spliter", "filter", "");

         string[] filterarry = filterfromini.Split('|');
         foreach (string s in filterarry)
         {
             if (!(string.IsNullOrEmpty(s)))
             {
                 IniFiles.NowFilter.Add(s);
             }
            
         }
         // AddList filters with fileformat; st_FormClosed takes it from IniFiles.NowFilter again
         // after the settings dialog closes.
         fileformat=IniFiles.NowFilter;
         // Shows the raw ini string with its '|' separators; st_FormClosed later rebuilds this
         // text from the list instead.
         lbl_filter.Text = "文件过滤：" + filterfromini;

         listBox1.AllowDrop = true;
         // Drop is hooked here, while DragEnter and DragOver, which only decide the cursor effect,
         // are hooked in InitializeComponent.
         listBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox1_DragDrop);
         // With nothing listed and nothing selected, this disables all five player buttons.
         UpdateToolBar();

         string tmpisdel = initset.ReadString("AutoDel", "IsAutoDel", "");

         if (tmpisdel.Trim()=="True")
         {
             IsAutoDel = true;
         }
          
            // Nothing is loaded at start-up, so this only moves the status from None to Stopped.
            CleanUp();
         
       }

        /// <summary>
        /// On closing, offers to delete the files that previews left in the iPhoneExtract temp
        /// folder, or deletes them unasked when IsAutoDel is set.
        /// </summary>
        private void iPhonepick_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The last preview's graph holds its file open until it is released.
            CleanUp();
            // Same folder PlaySingle extracts into; only its top-level files are counted and
            // deleted.
            string tmppath = Path.GetTempPath() + "\\iPhoneExtract";
            if (!Directory.Exists(tmppath))
            {
                return;
            }
            else
            {
                DirectoryInfo tmpdir = new DirectoryInfo(tmppath);
                FileInfo[] tmpfile = tmpdir.GetFiles();
                if (tmpfile.Length == 0)//没有临时文件
                {
                    return;
                }
                else
                {
                    //获取系统临时文件的总大小。
                    long tmpfilesize = 0;
                    foreach (FileInfo file in tmpfile)
                    {
                        tmpfilesize += file.Length;
                    }
                    double tmpsizefmb = 0;
                    // Integer division by 1048576 in long arithmetic, so the shown size is
                    // truncated: 5,500,000 bytes gives 5, and anything under 1 MB gives 0.
                    tmpsizefmb = tmpfilesize / (1024 * 1024);
                    if (!ErrWhenDel)//不是加载错误
                    {
                        if (!IsAutoDel)//不自动删除的情况下
                        {
                            DialogResult result = MessageBox.Show("试听（看）过程中共产生了" + tmpfile.Length + "个临时文件(约" + tmpsizefmb + "Mb），关闭之前需要删除它们吗？", "是否删除临时文件", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // Answering No deletes nothing and lets the close go on.
                            if (result == DialogResult.Yes)
                            {
                                try
                                {
                                    // The current close is cancelled and Application.Exit starts a
                                    // new one after the files are gone; ErrWhenDel lets that
                                    // second FormClosing pass through without asking again.
                                    e.Cancel = true;
                                    foreach (FileInfo file in tmpfile)
                                    {
                                        file.Delete();
                                        progressBar1.Value = Convert.ToInt32(file.Length / tmpfilesize);
                                    }
                                    ErrWhenDel = true;
                                    Application.Exit();
                                }
                                catch
                                {
                                    // A file that cannot be deleted ends the loop; the remaining
                                    // files stay and the program still exits.
                                    ErrWhenDel = true;
                                    Application.Exit();
                                }

                            }
                        }
                        else//自动删除
                        {
                            // Here the close is not cancelled; Application.Exit is called from
                            // inside this handler, with ErrWhenDel already true for any nested
                            // closing.
                            try
                            {
                                foreach (FileInfo file in tmpfile)
                                {
                                    file.Delete();

                                }
                                ErrWhenDel = true;
                                Application.Exit();
                            }

                            catch
                            {
                                ErrWhenDel = true;
                                Application.Exit();
                            }
                        }

                    }
                }
            }
        }

        //后台加载文件列表（多线程）
        private void backgound_load_DoWork(object sender, DoWorkEventArgs e)
        {
            // The work runs on the window's thread: under Mono, controls used from this thread
            // draw here at the same time as on the window's thread, which corrupts GDI+.
            Invoke(new MethodInvoker(delegate { AddList(filepath); }));
        }

        //添加进文件列表
        private void AddList(ArrayList path)
        {

            // filecount counts every entry seen across all archives in this call, and needcount
            // counts the matching ones; the status text shows both as running totals.
            int filecount = 0;
            int needcount = 0;
            // Starts at filearray.Count, so only archives appended to filepath since the last scan
            // are read; each gets one new slot in every parallel list before it is opened.
            for (int flag = filearray.Count; flag < path.Count; flag++)
            {
                filearray.Add(new ArrayList());
                backgroundfile.Add(new ArrayList());
                outputfilename.Add(new ArrayList());
                tmpputfilename.Add(new ArrayList());
                filesize.Add(new ArrayList());
                // Relative paths are resolved against the current directory.
                string filePath = Path.GetFullPath(path[flag].ToString());
                //读取Zip格式文件并过滤列表
                try
                {
                    // ZipInputStream walks the entries in stored order; ipa and apk files are zip
                    // archives, so they open the same way.
                    using (ZipInputStream s = new ZipInputStream(File.OpenRead(filePath)))
                    {
                        ZipEntry theEntry;
                        while ((theEntry = s.GetNextEntry()) != null)
                        {
                            filecount++;
                            lbl_status.Text = "正在扫描第(" + filecount + ")" + (flag + 1) + "/" + path.Count + "个文件，请等待加载完成再操作！";
                            statusStrip1.Refresh();
                            //接收包含文件路径的结构体
                            if (fileformat.Contains(Path.GetExtension(theEntry.Name)))
                            {
                                //这里是符合格式的文件
                                needcount++;
                                // Name is the full path inside the archive, folders included;
                                // GetFiles later matches on this exact string.
                                filearray[flag].Add(theEntry.Name);
                                backgroundfile[flag].Add(theEntry.Name);
                                // ZipEntry.Size is the uncompressed size;
                                // listBox1_SelectedIndexChanged divides it by 1024 for display.
                                filesize[flag].Add(theEntry.Size);
                            }
                        }
                        lbl_status.Text = "加载完成，共" + needcount + "/" + filecount + "个符合要求的文件";
                        lbl_status.ForeColor = Color.Black;
                        groupBox1.Enabled = true;
                        groupBox2.Enabled = true;

                        // Selects the first archive; when this changes the selection,
                        // listBox1_SelectedIndexChanged refills checkedListBox1 with that
                        // archive's entries.
                        listBox1.SelectedIndex = 0;
                    }
                }
                catch
                {

                    // An unreadable archive is dropped from every parallel list and from listBox1,
                    // and the user is told which path failed.
                    MessageBox.Show("存在不能识别的文件！" + Environment.NewLine + filePath, "导入终止", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //清除当前文件
                    filearray.RemoveAt(flag);
                    backgroundfile.RemoveAt(flag);
                    outputfilename.RemoveAt(flag);
                    tmpputfilename.RemoveAt(flag);
                    filepath.RemoveAt(flag);
                    listBox1.Items.RemoveAt(flag);
                    filesize.RemoveAt(flag);
                    //清理垃圾
                    filecount++;
                    needcount++;
                    lbl_status.ForeColor = Color.Black;
                    
                    groupBox1.Enabled = true;
                    groupBox2.Enabled = true;
                    // Index 0 is scanned only when an archive before this one was.
                    if (filearray.Count > 0)
                    {
                        listBox1.SelectedIndex = 0;
                    }
                    //取消后续线程
                    backgound_load.CancelAsync();
                    // Nothing reads CancellationPending, so the scan goes on: removing at flag
                    // shifted later archives down by one, and the next one is scanned at this index.
                    flag--;
                }
            }
            // Also when there was nothing new to scan, e.g. when only listed files were added.
            lbl_status.ForeColor = Color.Black;
            groupBox1.Enabled = true;
            groupBox2.Enabled = true;
        }

        //文件框项目改变，更新文件的大小
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, e.g. right after the selected item is
            // removed.
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }
            else
            {
                // Clearing also makes checkedListBox1.SelectedIndex -1, so the ticks restored
                // below hit the early return in checkedListBox1_ItemCheck and are not counted a
                // second time.
                checkedListBox1.Items.Clear();
                for (int i = 0; i < filearray[listBox1.SelectedIndex].Count; i++)
                {
                    // Each line is the entry's file name and its size in whole KB, e.g. 5000 bytes
                    // shows as "(约4KB)".
                    checkedListBox1.Items.Add(Path.GetFileName(filearray[listBox1.SelectedIndex][i].ToString()) + "(约" + Convert.ToInt64(filesize[listBox1.SelectedIndex][i]) / 1024 + "KB)");
                }
                for (int k = 0; k < outputfilename[listBox1.SelectedIndex].Count; k++)
                {
                    // The tick is found by rebuilding the same display text from the stored name
                    // and its size, then looking that text up with IndexOf.
                    checkedListBox1.SetItemChecked(checkedListBox1.Items.IndexOf(Path.GetFileName(outputfilename[listBox1.SelectedIndex][k].ToString()) + "(约" + Convert.ToInt64(filesize[listBox1.SelectedIndex][filearray[listBox1.SelectedIndex].IndexOf(outputfilename[listBox1.SelectedIndex][k])]) / 1024 + "KB)"), true);
                }
            }

        }
        //右键菜单移除该项
        private void 移除该项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the selected archive from every parallel list, after first taking its ticked
            // entries off FileNeedToTrans.
            if (listBox1.SelectedIndex >= 0)
            {
               
                // This has to run before outputfilename loses this slot.
                FileNeedToTrans -= outputfilename[listBox1.SelectedIndex].Count;
                filepath.RemoveAt(listBox1.SelectedIndex);
                outputfilename.RemoveAt(listBox1.SelectedIndex);
                filearray.RemoveAt(listBox1.SelectedIndex);
                backgroundfile.RemoveAt(listBox1.SelectedIndex);
                tmpputfilename.RemoveAt(listBox1.SelectedIndex);
                filesize.RemoveAt(listBox1.SelectedIndex);
                checkedListBox1.Items.Clear();
                // listBox1 goes last because every RemoveAt above reads listBox1.SelectedIndex,
                // which changes once the selected item is removed.
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
                if (listBox1.Items.Count > 0)
                {
                    // Selecting the first remaining archive refills checkedListBox1 through
                    // listBox1_SelectedIndexChanged.
                    listBox1.SelectedIndex = 0;
                }
                UpdateToolBar();
            }
        }
        //屏蔽空值右键选择项目
        private void cms_parent_Opening(object sender, CancelEventArgs e)
        {
           
            //设置按钮状态
            if (listBox1.SelectedIndex < 0)
            {
              // Removing needs a selected archive; clearing and extract-all need at least one
              // listed archive.
              移除该项ToolStripMenuItem.Enabled = false;
              
            }
            else
            
            {
                移除该项ToolStripMenuItem.Enabled = true;
            }

            if (listBox1.Items.Count == 0)
            {
                清空列表ToolStripMenuItem.Enabled = false;
                提取全部含未选中ToolStripMenuItem.Enabled = false;
               
              
            }
            else
            {
                清空列表ToolStripMenuItem.Enabled = true;
                提取全部含未选中ToolStripMenuItem.Enabled = true;
             
            }
        }
        //清空列表
        private void 清空列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // listBox1 and every parallel list are emptied together, so their indexes stay
            // aligned.
            listBox1.Items.Clear();
            checkedListBox1.Items.Clear();
           
            filepath.Clear();
            outputfilename.Clear();
            filearray.Clear();
            backgroundfile.Clear();
            tmpputfilename.Clear();
            filesize.Clear();

            // With the lists gone nothing is ticked, so both counts return to zero.
            FileNeedToTrans_Before = 0;
            FileNeedToTrans = 0;
           
            UpdateToolBar();
        }
        //右键菜单添加文件
        private void 增加新文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs btn_addfile_Click, the same path as the add button.
            btn_addfile.PerformClick();
        }
        //复选框改变
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            // Ticks set while no item is selected are ignored here; SetItemChecked and
            // listBox1_SelectedIndexChanged arrange this, and they either update outputfilename
            // themselves or only restore it.
            if (checkedListBox1.SelectedIndex < 0)
            {
                return;
            }
            //任务忙状态下不让改动选择
            if (background_outall.IsBusy||backgroundWorker1.IsBusy)
            {
                MessageBox.Show("有任务在运行，不能改变设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting NewValue back to CurrentValue keeps the tick as it was.
                e.NewValue = e.CurrentValue;
                return;
            }
            // ItemCheck fires before the state changes, so GetItemChecked still gives the old
            // state; the item acted on is taken to be the selected one, not e.Index.
            if (checkedListBox1.GetItemChecked(checkedListBox1.SelectedIndex) == false)//如果是单击选中（即之前没选中这之后才选中）
            {
                outputfilename[listBox1.SelectedIndex].Add(filearray[listBox1.SelectedIndex][checkedListBox1.SelectedIndex]);//添加到输出列表
                FileNeedToTrans += 1;
            }
            else
            {
                // An entry is removed and uncounted only when present, so unticking never lowers
                // FileNeedToTrans for an entry that was not counted.
                if (outputfilename[listBox1.SelectedIndex].Contains(filearray[listBox1.SelectedIndex][checkedListBox1.SelectedIndex]))
                {
                    outputfilename[listBox1.SelectedIndex].Remove(filearray[listBox1.SelectedIndex][checkedListBox1.SelectedIndex]);//从输出列表移除
                    FileNeedToTrans -= 1;
                }
            }
        }
        //设置所有选中状态
        private void SetItemChecked(bool ischecked)
        {
            //设置为不可见行，防止触发单击，同时刷新相关数据
            checkedListBox1.SelectedIndex = -1;
            if (checkedListBox1.Items.Count > 0)
            {
                // Worked example: with 5 entries of which 2 are ticked, select-all adds the other
                // 3 and raises FileNeedToTrans by 3; clear-all then lowers it by all 5 and empties
                // the list.
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemChecked(i, ischecked);
                    // An entry already ticked is not added or counted twice.
                    if (ischecked && !outputfilename[listBox1.SelectedIndex].Contains(filearray[listBox1.SelectedIndex][i]))
                    {
                        outputfilename[listBox1.SelectedIndex].Add(filearray[listBox1.SelectedIndex][i]);
                        FileNeedToTrans += 1;
                    }
                }
                //如果清空选择这清空对应内容
                if (!ischecked)
                {
                    FileNeedToTrans -= outputfilename[listBox1.SelectedIndex].Count;
                    outputfilename[listBox1.SelectedIndex].Clear();
                }
            }
        }

        //全部选择
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SetItemChecked(true);
        }
        //全部取消
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            SetItemChecked(false);
        }
        //进行提取操作
        private void btn_extract_Click(object sender, EventArgs e)
        {
            // FileNeedToTrans sums the ticks across all archives, so a tick in any listed archive
            // is enough.
            if (FileNeedToTrans == 0)
            {
                MessageBox.Show("没有选中任何任务（加载列表，并打钩即可添加任务！", "提示：已经有任务在运行", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //判断后台是否正在工作
            if (background_outall.IsBusy == true)
            {
                //如果忙则用户选择需要释放的文件列表
                MessageBox.Show("请等待上一次提取结束！", "提示：已经有任务在运行", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                //输出路径中的文件
                // background_outall_RunWorkerCompleted says when the files are written.
                background_outall.RunWorkerAsync();
                return;
            }
        }
        //提取全部
        private void 提取全部含未选中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1.IsBusy == true)
            {
                MessageBox.Show("请等待上一次提取结束！", "提示：已经有任务在运行", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // FileNeedToTrans becomes the ticked count plus every scanned entry; for example,
                // 2 ticked with archives of 5 and 3 entries gives 10, and GetFiles uses that as
                // the progress maximum.
                FileNeedToTrans_Before = FileNeedToTrans;
                for (int t = 0; t < filepath.Count; t++)
                {
                    //牛人思路，直接借住背景进程的数组，分别循环输出！
                    FileNeedToTrans += filearray[t].Count;
                    //这里根据背景进程输出的数组再加。
                }
                //已经包含了原始需要的计数器
                backgroundWorker1.RunWorkerAsync();
            }
        }
        //背景提取第一列表（多文件）
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Passes filearray, so every entry that passed the filter is written, ticked or not.
            Invoke(new MethodInvoker(delegate { GetFiles(filearray, outpath); }));

        }
        //获取文件列表的方法
        private void GetFiles(List<ArrayList> output, string newpath)
        {   //输入进来的路径名称
            // Nothing listed or nothing counted means there is no work; PlaySingle sets the count
            // to 1 so a preview gets past this check.
            if (output.Count < 1)
            {
                return;
            }
            if (FileNeedToTrans == 0)
            {
                return;
            }
            int filecount = 0;
            // The bar moves one step per written file; with a count of 1, neither the bar nor the
            // status is touched.
            progressBar1.Maximum = FileNeedToTrans;
            // When no folder was chosen, newpath is reset at the top of each archive's pass, so
            // every archive gets its own default folder instead of reusing the first one's.
            bool updatepath = false;
            //如果没选择路径选择全部默认模式
            if (string.IsNullOrEmpty(newpath.Trim()))
            {
                updatepath = true;
            }
            for (int filenum = 0; filenum < output.Count; filenum++)//针对特个软件的列表遍历操作
            {
                //如果新的路径没有指定，更改当前的路径为默认模式
                if (updatepath == true)
                {
                    newpath = "";
                }

                // output is indexed like filepath, so output[filenum] must belong to the archive
                // at filepath[filenum].
                string filePath = Path.GetFullPath(filepath[filenum].ToString());
                //读取Zip格式文件并过滤列表
                try
                {
                    using (ZipInputStream s = new ZipInputStream(File.OpenRead(filePath)))
                    {
                        // Archives with nothing to write are opened but skipped, and no folder is
                        // made for them.
                        if (output[filenum].Count > 0)
                        {
                            if (string.IsNullOrEmpty(newpath.Trim()))
                            {
                                // The default folder sits beside the archive: "C:\a\b.ipa" gives
                                // "C:\a\b.ipa的提取结果".
                                newpath = Path.GetFullPath(filePath) + "的提取结果";
                            }

                            if (!Directory.Exists(newpath))
                            {
                                Directory.CreateDirectory(newpath);
                            }
                            ZipEntry theEntry;
                            while ((theEntry = s.GetNextEntry()) != null)
                            {

                                // Folder entries have an empty file name and are skipped; files
                                // are written flat, without their folders from the archive.
                                string filenamefromstruct = Path.GetFileName(theEntry.Name);
                                //只有在此ipa文件输出列表中包含的文件才进行操作
                                if ((filenamefromstruct != string.Empty) && (output[filenum].Contains(theEntry.Name)))
                                {
                                    if (FileNeedToTrans > 1)
                                    {
                                        lbl_status.Text = "正在提取第" + (filecount + 1) + "/" + FileNeedToTrans + "个文件";
                                    }
                                    //判断文件是否存在
                                    if (!File.Exists(newpath + "\\" + filenamefromstruct))
                                    {

                                        // A file that already exists under the same name is never
                                        // overwritten and not counted; for a preview, that means
                                        // the copy already in the temp folder is the one played.
                                        using (FileStream streamWriter = File.Create(newpath + "\\" + filenamefromstruct)) // 创建文件
                                        {
                                            //缓冲区内容
                                            int size = 2048;
                                            // After GetNextEntry, Read returns the current entry's
                                            // uncompressed bytes, in chunks of up to 2048, until
                                            // it returns 0 at that entry's end.
                                            byte[] data = new byte[2048];
                                            while (true)
                                            {
                                                //读取数据流数组的内容
                                                size = s.Read(data, 0, data.Length);
                                                if (size > 0)
                                                {
                                                    streamWriter.Write(data, 0, size);//写入文件
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        // Counts written files only, across all archives in this
                                        // call.
                                        filecount++;
                                        if (FileNeedToTrans > 1)
                                        {
                                            this.progressBar1.Value = filecount;
                                        }
                                        
                                    }

                                }

                            }
                            // The status and bar reset after each archive that had entries to
                            // write; the next written file sets the bar from the running filecount
                            // again.
                            if (FileNeedToTrans > 1)
                            {
                                lbl_status.Text = "准备就绪！";
                                this.progressBar1.Value = 0;
                            }
                        }

                    }
                }
                catch
                {
                    // An archive that fails to open or read is reported and the loop goes on with
                    // the next one; files already written from it stay.
                    MessageBox.Show("加载失败，存在不能识别的文件：" + Environment.NewLine + filePath);
                }
            }

        }
        //背景提取第二列表（单文件）
        private void background_outall_DoWork(object sender, DoWorkEventArgs e)
        {
            // Passes outputfilename, so only ticked entries are written.
            Invoke(new MethodInvoker(delegate { GetFiles(outputfilename, outpath); }));
        }
        //提取完成提示
        private void background_outall_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Shown when the worker ends, after GetFiles has returned through Invoke, even if it
            // wrote nothing new.
            MessageBox.Show("提取完成！", "任务完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        //背景提取完成
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Puts back the ticked count saved before extract-all added every scanned entry.
            FileNeedToTrans = FileNeedToTrans_Before;
        }
        //添加新文件
        private void btn_addfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            ofd.Filter = "iPhone&安卓应用文件（*.ipa;*.pxl;*.apk）|*.ipa;*.pxl;*.apk|Zip格式文件(*.zip)|*.zip";
            ofd.ShowDialog();
            // A cancelled dialog leaves FileNames empty, so nothing is added or scanned.
            if (ofd.FileNames.Length>0)
            {
                foreach(string f in ofd.FileNames)
                {
                    // Duplicates are found by comparing the exact path string with listBox1's
                    // items.
                    if (listBox1.Items.Contains(f))
                    {
                        MessageBox.Show("文件" + f +"已存在，未添加到列表中");
                    }
                    else{
                        filepath.Add(f);
                        listBox1.Items.Add(f);
                    }
                }
        //工作线程--背景加载版
            backgound_load.RunWorkerAsync();
            // Both groups stay disabled until AddList enables them again at the end of the scan.
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            lbl_status.ForeColor = Color.Red;
            }
           }

        //选择导出路径
        private void btn_chosepath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowDialog();
            if (!(string.IsNullOrEmpty(fbd.SelectedPath)))
            {
                // Set only when a folder was picked; a cancelled dialog keeps the previous
                // outpath.
                outpath = fbd.SelectedPath;
                textBox1.Text = fbd.SelectedPath;
            }
        }
        //手动设置
        private void btn_set_Click(object sender, EventArgs e)
        {
            // st_FormClosed picks up the new settings after this modal dialog closes.
            sysset st = new sysset();
            st.FormClosed += new FormClosedEventHandler(st_FormClosed);
            st.ShowDialog();
        }

        void st_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The new filter applies only to archives scanned after this; entries already in
            // filearray stay as they were.
            fileformat = IniFiles.NowFilter;
            IsAutoDel = IniFiles.isAutoDel;
            if (fileformat.Count == 0)
            {
                lbl_filter.Text = "  未设置任何过滤";
            }
            else
            {
                // Extensions are joined with no separator, e.g. ".mp3" and ".wav" show as
                // "文件过滤：.mp3.wav".
                lbl_filter.Text = "文件过滤：" + fileformat[0];
                for (int i = 1; i < fileformat.Count; i++)
                {
                    lbl_filter.Text += fileformat[i];
                }
            }

        }
        
        //关于界面
        private void button1_Click(object sender, EventArgs e)
        {
            关于游戏音乐提取精灵 ab = new 关于游戏音乐提取精灵();
            ab.ShowDialog();
        }
        //文件拖拽
             private void listBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Each file overwrites e.Effect, so the last one in the drop decides: a new "a.ipa"
            // followed by "b.txt" shows no-drop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
             {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length>0)
                {
            foreach (string file in files)
                {
                // A file is refused when it is already listed or when its extension does not occur
                // in openFormat; the test is case-sensitive, so ".IPA" is refused.
                if (listBox1.Items.Contains(file) == true || openFormat.Contains(Path.GetExtension(file)) == false)
                {
                e.Effect = DragDropEffects.None;
                }
                else
                {
                e.Effect = DragDropEffects.All;
                }
                }
                }
                }
                }
                private void listBox1_DragOver(object sender, DragEventArgs e)
                {
                // Applies the same rule as listBox1_DragEnter again as the cursor moves.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files.Length > 0)
                {
                foreach (string file in files)
                {
                if (listBox1.Items.Contains(file) == true||openFormat.Contains(Path.GetExtension(file))==false)
                {
                e.Effect = DragDropEffects.None;
                }
                else
                {
                e.Effect = DragDropEffects.All;
                }
                }
                }
                }
                }

        /// <summary>
        /// The accepted extensions, joined into one string that Contains searches.
        /// </summary>
        string openFormat = ".ipa.pxl.zip.apk";
                /// <summary>
                /// Adds each dropped file that is new and has an accepted extension, reports the
                /// others one at a time, then starts the background scan.
                /// </summary>
                private void listBox1_DragDrop(object sender, DragEventArgs e)
                {
             if (e.Data.GetDataPresent(DataFormats.FileDrop))
             {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
             if (files.Length>0)
             {
            foreach (string file in files)
             {
            //判断文件后缀
            if (listBox1.Items.Contains(file) == true)
           {
            MessageBox.Show("文件" + file +"已存在，未添加到列表中","文件重复",MessageBoxButtons.OK,MessageBoxIcon.Information);
           }
            else
           {
             if (openFormat.Contains(Path.GetExtension(file)))
            {
            // filepath and listBox1 grow together, so AddList's index matches the list item.
            filepath.Add(file);
            listBox1.Items.Add(file);
           }
            else
        {
        MessageBox.Show("不支持的文件格式！"+Environment.NewLine+file,"载入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
        }
}
}
// The scan starts even when every dropped file was refused; AddList then finds nothing new and
// only re-enables the groups.
backgound_load.RunWorkerAsync();
groupBox1.Enabled = false;
groupBox2.Enabled = false;
lbl_status.ForeColor = Color.Red;
}
}
}
         //播放和控制
#region 播放器控制
        private void CleanUp()
         {
            // Playback is stopped and the graph is detached from this form before the references
            // are dropped. After SetNotifyWindow with zero, no more WM_GRAPHNOTIFY arrive, and the
            // video window is hidden and unparented from panel1. The graph is released, which
            // closes the file it rendered, so that file can be deleted.
            if (m_objMediaControl != null)
                 m_objMediaControl.Stop();

             // After CleanUp the status is Stopped; UpdateToolBar treats Stopped and None the same
             // way.
             m_CurrentStatus = MediaStatus.Stopped;

            if (m_objMediaEventEx != null)
                 m_objMediaEventEx.SetNotifyWindow((int)IntPtr.Zero, 0, (int)IntPtr.Zero);

            if (m_objVideoWindow != null)
             {
                 m_objVideoWindow.Visible = 0;
                 m_objVideoWindow.Owner = (int)IntPtr.Zero;
             }

            if (m_objMediaControl != null)
                 m_objMediaControl = null;

            if (m_objMediaPosition != null)
                m_objMediaPosition = null;

            if (m_objMediaEventEx != null)
                 m_objMediaEventEx = null;

            if (m_objMediaEvent != null)
                m_objMediaEvent = null;

            if (m_objVideoWindow != null)
                m_objVideoWindow = null;

            if (m_objBasicAudio != null)
                 m_objBasicAudio = null;

             if (m_objFilterGraph != null)
             {
                 // The interface fields are casts of this same object and share its runtime
                 // callable wrapper, which ReleaseComObject releases here.
                 if (Marshal.IsComObject(m_objFilterGraph))
                     Marshal.ReleaseComObject(m_objFilterGraph);
                 m_objFilterGraph = null;
             }

         }

         //更新工具栏状态
         private void UpdateToolBar()
         {
            // Previous needs an entry above the selection and next needs one below it: with 3
            // entries at index 2, next is off, while with no selection (index -1) next is on and
            // moves to index 0.
            if (checkedListBox1.SelectedIndex >= 1 )
               tsbtn_pre.Enabled = true;
            else
               tsbtn_pre.Enabled = false;

             if (checkedListBox1.SelectedIndex + 1 < checkedListBox1.Items.Count && checkedListBox1.Items.Count > 1)
                tsbtn_next.Enabled = true;
             else
                tsbtn_next.Enabled = false;

             // Play is offered only when no graph is active and both an archive and an entry are
             // selected; pause needs a running file, and stop needs a running or paused one.
             switch (m_CurrentStatus)
             {
                 case MediaStatus.None:
                     if (listBox1.SelectedIndex >= 0 && checkedListBox1.SelectedIndex >= 0)
                     {
                        tsbtn_play.Enabled = true;
                     }
                     else { tsbtn_play.Enabled = false; }
                     tsbtn_pause.Enabled = false;
                     tsbtn_stop.Enabled = false;
                     break;
                 case MediaStatus.Paused:
                     tsbtn_play.Enabled = true;
                     tsbtn_pause.Enabled = false;
                     tsbtn_stop.Enabled = true;
                     break;
                 case MediaStatus.Running:
                     tsbtn_play.Enabled = false;
                     tsbtn_pause.Enabled = true;
                     tsbtn_stop.Enabled = true;
                     break;
                 case MediaStatus.Stopped:
                     if (listBox1.SelectedIndex >= 0 && checkedListBox1.SelectedIndex >= 0)
                     {
                        tsbtn_play.Enabled = true;
                     }
                     else { tsbtn_play.Enabled = false; }
                     tsbtn_pause.Enabled = false;
                     tsbtn_stop.Enabled = false;
                     break;
             }
         }
        //载入文件
         private void LoadFile(string fname)
         {
            //清理以前的DirectShow缓冲区和事件
            CleanUp();
             //generate a new object
            m_objFilterGraph = new QuartzTypeLib.FilgraphManagerClass();
             try
             {
                 // RenderFile builds the whole playback graph for the file from its type.
                 m_objFilterGraph.RenderFile(fname);
             }
             catch
             {
                 MessageBox.Show("你的电脑可能未安装DirectX9.0或更高版本！", "载入提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 Close();
                 Application.Exit();
                 // The window is closed and the graph is not built, so nothing below may run.
                 return;
             }
             //得到支持窗体设定状态。
             this.m_objBasicAudio = (QuartzTypeLib.IBasicAudio)m_objFilterGraph;
            //如果这是一个视频流文件
             try
             {
                 // If any of these calls throws, for example for a file with no video, the catch
                 // nulls m_objVideoWindow so CleanUp skips hiding a window that was never set up.
                 this.m_objVideoWindow = (QuartzTypeLib.IVideoWindow)m_objFilterGraph;
                 // The video is drawn as a child window inside panel1, sized to its client area.
                 this.m_objVideoWindow.Owner = (int)this.panel1.Handle;
                 this.m_objVideoWindow.WindowStyle = WS_CHILD | WS_CLIPCHILDREN;
                 this.m_objVideoWindow.SetWindowPosition(
                 panel1.ClientRectangle.Left,
                 panel1.ClientRectangle.Top,
                 panel1.ClientRectangle.Width,
                 panel1.ClientRectangle.Height);
             }
             catch (Exception) { this.m_objVideoWindow = null; }

             this.m_objMediaEvent = (QuartzTypeLib.IMediaEvent)m_objFilterGraph;
             this.m_objMediaEventEx = (QuartzTypeLib.IMediaEventEx)m_objFilterGraph;
             // From here on, the graph posts WM_GRAPHNOTIFY to this form, and WndProc reads the
             // events.
             this.m_objMediaEventEx.SetNotifyWindow((int)this.Handle, WM_GRAPHNOTIFY, 0);
             this.m_objMediaPosition = (QuartzTypeLib.IMediaPosition)m_objFilterGraph;
             this.m_objMediaControl = (QuartzTypeLib.IMediaControl)m_objFilterGraph;

             // Playback starts at once; callers check m_objMediaControl to see whether loading got
             // this far.
             this.m_objMediaControl.Run();
             this.m_CurrentStatus = MediaStatus.Running;

             this.UpdateToolBar();
         }

         protected override void WndProc(ref System.Windows.Forms.Message m)
         {
             // Drains every queued graph event per notification: GetEvent with a zero timeout
             // throws once the queue is empty, and the catch ends the loop, as it also does when
             // CleanUp has already nulled the interface.
             if (m.Msg == WM_GRAPHNOTIFY)
             {
                 try
                 {
                     int eventCode, eventParam1, eventParam2;

                     while (true)
                     {
                         m_objMediaEventEx.GetEvent(out eventCode, out eventParam1, out eventParam2, 0);
                         // Every event taken has its parameters freed, whatever its code.
                         m_objMediaEventEx.FreeEventParams(eventCode, eventParam1, eventParam2);

                         if (eventCode == EC_COMPLETE)
                         {
                             // At the end of the file, playback stops, rewinds to the start and is
                             // marked Stopped, which makes play available again.
                             m_objMediaControl.Stop();
                             this.m_objMediaPosition.CurrentPosition = 0;
                             this.m_CurrentStatus = MediaStatus.Stopped;
                             UpdateToolBar();
                         }
                     }
                 }
                 catch (Exception) { }
             }
             // Every message, this one included, still goes on to the base form.
             base.WndProc(ref m);
         }
         //播放/预览单个文件
         private void PlaySingle()
         {
             // Only the current archive's temp list gets the entry, so GetFiles skips all other
             // archives.
             tmpputfilename[listBox1.SelectedIndex].Add(filearray[listBox1.SelectedIndex][checkedListBox1.SelectedIndex]);

             #region 更改原程序的更改提取进程

             // A local, so a preview during extract-all leaves the count that it saved alone.
             int tmpneedtotrans = FileNeedToTrans;
             FileNeedToTrans = 1;
             // Extracts into the iPhoneExtract temp folder, creating it if needed; with the count
             // at 1, no progress or status text is shown.
             GetFiles(tmpputfilename, Path.GetTempPath() + "\\iPhoneExtract");
             FileNeedToTrans = tmpneedtotrans;
             #endregion
             tmpputfilename[listBox1.SelectedIndex].Clear();//清空临时数组（防被影响）
             // The file is opened by its bare name in the temp folder, matching the way GetFiles
             // writes entries without their folders.
             LoadFile(Path.GetTempPath() + "\\iPhoneExtract\\" + Path.GetFileName(filearray[listBox1.SelectedIndex][checkedListBox1.SelectedIndex].ToString()));
             if (m_objMediaControl == null)//载入失败，程序已退出
             {
                 return;
             }
             this.m_objMediaControl.Run();
             this.m_CurrentStatus = MediaStatus.Running;
         }

        //使用工具栏按钮
         private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
         {
             // Buttons are identified by position in toolBar1.Buttons: 0 previous, 1 play, 2
             // pause, 3 stop, 4 next.
             int tsbtn_index;
             //得到工具栏按钮的序号
             tsbtn_index = this.toolBar1.Buttons.IndexOf(e.Button);

             //具体功能实现
             switch (tsbtn_index)
             {
                 case 1://播放

                     if (listBox1.SelectedIndex >= 0 && checkedListBox1.SelectedIndex >= 0)
                     {
                         PlaySingle();
                     }
                     break;
                 case 2://暂停
                     // Pause and stop call the graph directly; UpdateToolBar enables them only
                     // while a file is running or paused.
                     this.m_objMediaControl.Pause();
                     this.m_CurrentStatus = MediaStatus.Paused;
                     break;
                 case 3://停止
                     this.m_objMediaControl.Stop();
                     this.m_objMediaPosition.CurrentPosition = 0;
                     this.m_CurrentStatus = MediaStatus.Stopped;
                     break;
                 case 0: //上一条
                     // Changing the selection first raises checkedListBox1_SelectedIndexChanged,
                     // then the new entry is extracted and played; UpdateToolBar enables this only
                     // when a previous entry exists.
                     checkedListBox1.SelectedIndex -= 1;
                     PlaySingle();
                     break;
                 case 4: //下一条
                     checkedListBox1.SelectedIndex += 1;
                     PlaySingle();
                     break;
             }

             this.UpdateToolBar();
         }
         //播放状态
         private enum MediaStatus
         {
             /// <summary>
             /// None is only the starting value; CleanUp sets Stopped, and no code sets None again.
             /// </summary>
             None = 0,
             Stopped = 1,
             Paused = 2,
             Running = 3,
         };
         /// <summary>
         /// Moving through the entry list re-evaluates which player buttons apply.
         /// </summary>
         private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
         {
             UpdateToolBar();
         }
#endregion
    }
}
