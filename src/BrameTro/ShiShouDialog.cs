/*
 * Dialog for editing the received block count and received quantity of one order-detail record.
 * Before showing it, the caller sets m_ID, m_ProductName, m_XingHao and the initial values through
 * m_Kuai1 and m_ShuLiang1. On OK, it validates both boxes, asks for confirmation and saves the
 * record. On success, it writes the new values back to the properties and sets m_Success for the
 * caller to read after the dialog closes. The "…" link fills the quantity as block count times the
 * product's Volumn.
 */
using System;
using System.Windows.Forms;
using Maticsoft.BLL;
using Maticsoft.Model;

namespace BrameTro
{
    public partial class ShiShouDialog : Form
    {
        public ShiShouDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Key of the order-detail record loaded and saved on OK.
        /// </summary>
        public int m_ID = 0;
        public string m_ProductName = "";
        public string m_XingHao = "";
        private int m_Kuai = 0;
        private Double m_ShuLiang = 0;

        public int m_Kuai1
        {
            get { return m_Kuai; }
            set { m_Kuai = value; }
        }

        public Double m_ShuLiang1
        {
            get { return m_ShuLiang; }
            set { m_ShuLiang = value; }
        }

        /// <summary>
        /// True only after a confirmed update succeeded; closing any other way leaves it false.
        /// </summary>
        public bool m_Success = false;

        private void ShiShouDialog_Load(object sender, EventArgs e)
        {
            label_Name.Text = "产品名称：" + m_ProductName + "   型号：" + m_XingHao;
            txt_Kuai.Text = m_Kuai.ToString();
            // Shows the quantity with three decimals.
            txt_ShuLiang.Text = m_ShuLiang.ToString("f3");
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(bt_JiSuan, "通过实收块数计算实收数量");
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            Maticsoft.BLL.DingDanXiangQing m_DDXQ = new Maticsoft.BLL.DingDanXiangQing();
            // If no record matches m_ID, the click does nothing and the dialog stays open.
            Maticsoft.Model.DingDanXiangQing m = m_DDXQ.GetModel(m_ID);
            if (m != null)
            {
                int x;
                if (int.TryParse(txt_Kuai.Text, out x))
                    m.ShiShouShuLiang_Kuai = x;
                else
                {
                    MessageBox.Show("实收块数输入格式错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Double y;
                if (Double.TryParse(txt_ShuLiang.Text, out y))
                    m.ShiShouShuLiang = y;
                else
                {
                    MessageBox.Show("实收数量输入格式错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Both inputs are parsed before confirmation, so a format error is reported
                // without asking.
                if (MessageBox.Show("确实要修改实收数量吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // If the update returns false, nothing is written back and the dialog stays
                    // open.
                    if (m_DDXQ.Update(m))
                    {
                        m_ShuLiang = y;
                        m_Kuai = x;
                        m_Success = true;
                        this.Close();
                    }
                }
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_JiSuan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Maticsoft.BLL.Products m_P = new Maticsoft.BLL.Products();
            // The product is found by name and model; if none matches, the link does nothing.
            Maticsoft.Model.Products m = m_P.GetModelListByNameAndXingHao(m_ProductName, m_XingHao);
            if (m != null)
            {
                int x;
                // The block count is parsed fresh from the box; e.g. 12 blocks with Volumn 0.25
                // gives 3.
                if (int.TryParse(txt_Kuai.Text, out x))
                    txt_ShuLiang.Text = (m.Volumn * x).ToString();
                else
                    MessageBox.Show("实收块数输入格式错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
