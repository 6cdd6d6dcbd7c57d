namespace 手机游戏音乐提取精灵
{
    partial class iPhonepick
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iPhonepick));
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.cms_child = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.cms_parent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.移除该项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.增加新文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.提取全部含未选中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_addfile = new System.Windows.Forms.Button();
            this.background_outall = new System.ComponentModel.BackgroundWorker();
            this.btn_extract = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btn_chosepath = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lbl_filter = new System.Windows.Forms.Label();
            this.btn_set = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.tsbtn_pre = new System.Windows.Forms.ToolBarButton();
            this.tsbtn_play = new System.Windows.Forms.ToolBarButton();
            this.tsbtn_pause = new System.Windows.Forms.ToolBarButton();
            this.tsbtn_stop = new System.Windows.Forms.ToolBarButton();
            this.tsbtn_next = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.backgound_load = new System.ComponentModel.BackgroundWorker();
            this.cms_child.SuspendLayout();
            this.cms_parent.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.ContextMenuStrip = this.cms_child;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.HorizontalScrollbar = true;
            this.checkedListBox1.Location = new System.Drawing.Point(11, 20);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(170, 244);
            this.checkedListBox1.TabIndex = 0;
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            this.checkedListBox1.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged);
            // 
            // cms_child
            // 
            this.cms_child.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.cms_child.Name = "cms_child";
            this.cms_child.Size = new System.Drawing.Size(125, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem1.Text = "全部选择";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem2.Text = "全部取消";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // listBox1
            // 
            this.listBox1.AllowDrop = true;
            this.listBox1.ContextMenuStrip = this.cms_parent;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(8, 20);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(365, 76);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBox1_DragEnter);
            this.listBox1.DragOver += new System.Windows.Forms.DragEventHandler(this.listBox1_DragOver);
            // 
            // cms_parent
            // 
            this.cms_parent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.移除该项ToolStripMenuItem,
            this.清空列表ToolStripMenuItem,
            this.增加新文件ToolStripMenuItem,
            this.提取全部含未选中ToolStripMenuItem});
            this.cms_parent.Name = "cms_parent";
            this.cms_parent.Size = new System.Drawing.Size(197, 92);
            this.cms_parent.Opening += new System.ComponentModel.CancelEventHandler(this.cms_parent_Opening);
            // 
            // 移除该项ToolStripMenuItem
            // 
            this.移除该项ToolStripMenuItem.Name = "移除该项ToolStripMenuItem";
            this.移除该项ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.移除该项ToolStripMenuItem.Text = "移除该项";
            this.移除该项ToolStripMenuItem.Click += new System.EventHandler(this.移除该项ToolStripMenuItem_Click);
            // 
            // 清空列表ToolStripMenuItem
            // 
            this.清空列表ToolStripMenuItem.Name = "清空列表ToolStripMenuItem";
            this.清空列表ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.清空列表ToolStripMenuItem.Text = "清空列表";
            this.清空列表ToolStripMenuItem.Click += new System.EventHandler(this.清空列表ToolStripMenuItem_Click);
            // 
            // 增加新文件ToolStripMenuItem
            // 
            this.增加新文件ToolStripMenuItem.Name = "增加新文件ToolStripMenuItem";
            this.增加新文件ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.增加新文件ToolStripMenuItem.Text = "增加新文件";
            this.增加新文件ToolStripMenuItem.Click += new System.EventHandler(this.增加新文件ToolStripMenuItem_Click);
            // 
            // 提取全部含未选中ToolStripMenuItem
            // 
            this.提取全部含未选中ToolStripMenuItem.Name = "提取全部含未选中ToolStripMenuItem";
            this.提取全部含未选中ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.提取全部含未选中ToolStripMenuItem.Text = "提取全部（含未选中）";
            this.提取全部含未选中ToolStripMenuItem.Click += new System.EventHandler(this.提取全部含未选中ToolStripMenuItem_Click);
            // 
            // btn_addfile
            // 
            this.btn_addfile.Location = new System.Drawing.Point(394, 19);
            this.btn_addfile.Name = "btn_addfile";
            this.btn_addfile.Size = new System.Drawing.Size(75, 41);
            this.btn_addfile.TabIndex = 2;
            this.btn_addfile.Text = "添加";
            this.btn_addfile.UseVisualStyleBackColor = true;
            this.btn_addfile.Click += new System.EventHandler(this.btn_addfile_Click);
            // 
            // background_outall
            // 
            this.background_outall.WorkerSupportsCancellation = true;
            this.background_outall.DoWork += new System.ComponentModel.DoWorkEventHandler(this.background_outall_DoWork);
            this.background_outall.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.background_outall_RunWorkerCompleted);
            // 
            // btn_extract
            // 
            this.btn_extract.ForeColor = System.Drawing.Color.Red;
            this.btn_extract.Location = new System.Drawing.Point(394, 66);
            this.btn_extract.Name = "btn_extract";
            this.btn_extract.Size = new System.Drawing.Size(75, 39);
            this.btn_extract.TabIndex = 4;
            this.btn_extract.Text = "提取";
            this.btn_extract.UseVisualStyleBackColor = true;
            this.btn_extract.Click += new System.EventHandler(this.btn_extract_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_status,
            this.progressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 446);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(499, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbl_status
            // 
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(60, 17);
            this.lbl_status.Text = "准备就绪!";
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(151, 17);
            this.toolStripStatusLabel1.Text = "  （支持ipa,pxl,apk文件）";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // btn_chosepath
            // 
            this.btn_chosepath.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_chosepath.Location = new System.Drawing.Point(394, 129);
            this.btn_chosepath.Name = "btn_chosepath";
            this.btn_chosepath.Size = new System.Drawing.Size(34, 23);
            this.btn_chosepath.TabIndex = 14;
            this.btn_chosepath.Text = "...";
            this.btn_chosepath.UseVisualStyleBackColor = true;
            this.btn_chosepath.Click += new System.EventHandler(this.btn_chosepath_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.ForeColor = System.Drawing.Color.Moccasin;
            this.textBox1.Location = new System.Drawing.Point(65, 128);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(308, 23);
            this.textBox1.TabIndex = 13;
            this.textBox1.Text = "  默认存储路径为原路径新建原文件的同名文件夹";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "输出路径：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.lbl_filter);
            this.groupBox1.Controls.Add(this.btn_set);
            this.groupBox1.Controls.Add(this.btn_chosepath);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Controls.Add(this.btn_extract);
            this.groupBox1.Controls.Add(this.btn_addfile);
            this.groupBox1.Location = new System.Drawing.Point(3, 286);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(484, 157);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文件和路径";
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = System.Drawing.Color.Blue;
            this.button1.Location = new System.Drawing.Point(435, 128);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "！";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lbl_filter
            // 
            this.lbl_filter.AutoSize = true;
            this.lbl_filter.Location = new System.Drawing.Point(6, 112);
            this.lbl_filter.Name = "lbl_filter";
            this.lbl_filter.Size = new System.Drawing.Size(41, 12);
            this.lbl_filter.TabIndex = 16;
            this.lbl_filter.Text = "label2";
            // 
            // btn_set
            // 
            this.btn_set.Location = new System.Drawing.Point(324, 99);
            this.btn_set.Name = "btn_set";
            this.btn_set.Size = new System.Drawing.Size(49, 25);
            this.btn_set.TabIndex = 15;
            this.btn_set.Text = "设置";
            this.btn_set.UseVisualStyleBackColor = true;
            this.btn_set.Click += new System.EventHandler(this.btn_set_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkedListBox1);
            this.groupBox2.Location = new System.Drawing.Point(291, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(196, 272);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "筛选结果";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(6, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(263, 208);
            this.panel1.TabIndex = 17;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.toolBar1);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Location = new System.Drawing.Point(5, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(275, 272);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "内容预览";
            // 
            // toolBar1
            // 
            this.toolBar1.AutoSize = false;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tsbtn_pre,
            this.tsbtn_play,
            this.tsbtn_pause,
            this.tsbtn_stop,
            this.tsbtn_next});
            this.toolBar1.CausesValidation = false;
            this.toolBar1.Divider = false;
            this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Location = new System.Drawing.Point(53, 234);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(144, 32);
            this.toolBar1.TabIndex = 19;
            this.toolBar1.TabStop = true;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // tsbtn_pre
            // 
            this.tsbtn_pre.ImageIndex = 1;
            this.tsbtn_pre.Name = "tsbtn_pre";
            this.tsbtn_pre.ToolTipText = "上一条";
            // 
            // tsbtn_play
            // 
            this.tsbtn_play.ImageIndex = 3;
            this.tsbtn_play.Name = "tsbtn_play";
            this.tsbtn_play.ToolTipText = "播放";
            // 
            // tsbtn_pause
            // 
            this.tsbtn_pause.ImageIndex = 2;
            this.tsbtn_pause.Name = "tsbtn_pause";
            this.tsbtn_pause.ToolTipText = "暂停";
            // 
            // tsbtn_stop
            // 
            this.tsbtn_stop.ImageIndex = 4;
            this.tsbtn_stop.Name = "tsbtn_stop";
            this.tsbtn_stop.ToolTipText = "停止";
            // 
            // tsbtn_next
            // 
            this.tsbtn_next.ImageIndex = 0;
            this.tsbtn_next.Name = "tsbtn_next";
            this.tsbtn_next.ToolTipText = "下一条";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "01045_11.png");
            this.imageList1.Images.SetKeyName(1, "01045_12.png");
            this.imageList1.Images.SetKeyName(2, "01045_13.png");
            this.imageList1.Images.SetKeyName(3, "01045_14.png");
            this.imageList1.Images.SetKeyName(4, "01045_16.png");
            // 
            // backgound_load
            // 
            this.backgound_load.WorkerSupportsCancellation = true;
            this.backgound_load.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgound_load_DoWork);
            // 
            // iPhonepick
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 468);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "iPhonepick";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "游戏音乐提取精灵-V1.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.iPhonepick_FormClosing);
            this.Load += new System.EventHandler(this.iPhonepick_Load);
            this.cms_child.ResumeLayout(false);
            this.cms_parent.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button btn_addfile;
        private System.ComponentModel.BackgroundWorker background_outall;
        private System.Windows.Forms.ContextMenuStrip cms_parent;
        private System.Windows.Forms.ToolStripMenuItem 移除该项ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 增加新文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 清空列表ToolStripMenuItem;
        private System.Windows.Forms.Button btn_extract;
        private System.Windows.Forms.ContextMenuStrip cms_child;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 提取全部含未选中ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbl_status;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btn_chosepath;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_set;
        private System.Windows.Forms.Label lbl_filter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton tsbtn_pre;
        private System.Windows.Forms.ToolBarButton tsbtn_play;
        private System.Windows.Forms.ToolBarButton tsbtn_pause;
        private System.Windows.Forms.ToolBarButton tsbtn_stop;
        private System.Windows.Forms.ToolBarButton tsbtn_next;
        private System.ComponentModel.BackgroundWorker backgound_load;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button button1;
    }
}
