/*
 * Shows a borderless, topmost tip window whose Caption gets and sets the text of its one centred
 * label.
 */
using System;
using System.Windows.Forms;

namespace speaker1x2
{
    /// <summary>
    /// 自定义样式提示窗口
    /// </summary>
    public partial class FTip : Form
    {
        public FTip()
        {
            InitializeComponent();
        }
        public String Caption
        {
            get { return lb_tip.Text; }
            set { lb_tip.Text = value; }
        }
        
    }
}
