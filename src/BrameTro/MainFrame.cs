/*
 * Main window. The 销售单 menu item replaces the panel's content with a new ArchiveSale view. The 结算
 * and 实收数量 items both read the number typed in the menu-bar box txt_No and open a modal dialog for
 * it. USERNAME is a static field that LoginDialog sets after a successful login.
 */
using System;
using System.Windows.Forms;

namespace BrameTro
{
    public partial class MainFrame : Form
    {
        /// <summary>
        /// 登录的用户名
        /// </summary>
        public static string USERNAME = "";

        public MainFrame()
        {
            InitializeComponent();
        }

        private void m_ArchiveSale_Click(object sender, EventArgs e)
        {
            panel_Main.Controls.Clear();
            panel_Main.Controls.Add(new ArchiveSale());
        }

        private void m_JieSuan_Click(object sender, EventArgs e)
        {
            JieSuanYuFuKuanDialog d = new JieSuanYuFuKuanDialog();
            d.m_DingDanNo = txt_No.Text.Trim();
            d.ShowDialog();
        }

        private void m_ShiShou_Click(object sender, EventArgs e)
        {
            int id;
            // Text that is not a number leaves id at 0, and ID 0 is then looked up as it is.
            int.TryParse(txt_No.Text.Trim(), out id);
            Maticsoft.Model.DingDanXiangQing m = new Maticsoft.BLL.DingDanXiangQing().GetModel(id);
            if (m == null)
            {
                MessageBox.Show("没有该销售单详情！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ShiShouDialog d = new ShiShouDialog();
            d.m_ID = m.ID;
            d.m_ProductName = m.ProductName;
            d.m_XingHao = m.XingHao;
            d.m_Kuai1 = m.ShiShouShuLiang_Kuai;
            d.m_ShuLiang1 = m.ShiShouShuLiang;
            d.ShowDialog();
        }
    }
}
