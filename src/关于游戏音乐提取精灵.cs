/*
 * Shows the fixed about dialog that InitializeComponent lays out.
 */
using System.Windows.Forms;

namespace 手机游戏音乐提取精灵
{
    public partial class 关于游戏音乐提取精灵 : Form
    {
        public 关于游戏音乐提取精灵()
        {
            InitializeComponent();
        }
    }
}
