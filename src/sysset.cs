using System;
using System.Windows.Forms;

namespace 手机游戏音乐提取精灵
{
    public partial class sysset : Form
    {
        IniFiles setini = new IniFiles(@"SetInfo.ini");

        public sysset()
        {
            InitializeComponent();
        }

        private void sysset_Load(object sender, EventArgs e)
        {
            txt_filter.Text = setini.ReadString("Spliter", "filter", "");
            // Read here as well, so the main window reads the saved choice back even when the
            // dialog is closed without saving.
            IniFiles.isAutoDel = setini.ReadString("AutoDel", "IsAutoDel", "").Trim() == "True";
            chk_autodel.Checked = IniFiles.isAutoDel;
        }

        //保存设置
        private void btn_save_Click(object sender, EventArgs e)
        {
            setini.WriteString("Spliter", "filter", txt_filter.Text);
            setini.WriteString("AutoDel", "IsAutoDel", chk_autodel.Checked.ToString());
            // Cleared and refilled in place: the main window holds this same list as its filter.
            IniFiles.NowFilter.Clear();
            foreach (string s in txt_filter.Text.Split('|'))
            {
                if (!(string.IsNullOrEmpty(s)))
                {
                    IniFiles.NowFilter.Add(s);
                }
            }
            IniFiles.isAutoDel = chk_autodel.Checked;
            Close();
        }
    }
}
