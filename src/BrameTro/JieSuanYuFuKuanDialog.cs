/*
 * Lets the user settle one order. On load it reads the order named by m_DingDanNo and shows the
 * customer's prepayment balance, the receivable and received amounts and the settlement state. On
 * confirm it writes the entered received amount, the chosen state, the settler's name and a system
 * date back to that order. The caller must set m_DingDanNo before the form loads, and after the
 * form closes it reads m_Success, m_ShiShouMoney and m_JieSuanState to learn the outcome. The
 * state combo holds value/text pairs, so the order's integer state round-trips through the combo's
 * Value member.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BrameTro
{
    public partial class JieSuanYuFuKuanDialog : Form
    {
        /// <summary>
        /// Order number that both the load and the save look the order up by, so it must be set
        /// before the form is shown.
        /// </summary>
        public string m_DingDanNo = "";
        public string m_KeHuName = "";
        public bool m_IsJieSuan = false;
        public bool m_HadYuFuKuan = false;
        public string m_ShiShouMoney = "";
        public string m_JieSuanState = "";
        public bool m_Success = false;

        public JieSuanYuFuKuanDialog()
        {
            InitializeComponent();
        }

        private void JieSuanYuFuKuanDialog_Load(object sender, EventArgs e)
        {
            // Item values "1" and "2" are the integers kept in the order's JieSuanState, and the
            // save parses the selected value back with int.Parse. Index 1 is only a default until
            // the order's own state is applied below.
            c_JieSuanState.Items.Add(new ListItem("1", "未结算"));
            c_JieSuanState.Items.Add(new ListItem("2", "已结算"));
            c_JieSuanState.SelectedIndex = 1;

            Maticsoft.BLL.KeHuPays k_bll = new Maticsoft.BLL.KeHuPays();
            Maticsoft.BLL.DingDan ddbll = new Maticsoft.BLL.DingDan();
            Maticsoft.Model.DingDan dingdan = ddbll.GetModelByDingDanNo(m_DingDanNo);

            // If no order matches, every field keeps its designer default and m_KeHuName stays
            // empty.
            if (dingdan != null)
            {
                m_KeHuName = dingdan.KeHuName;

                if (k_bll.GetHadYuFuKuan(dingdan.KeHuName))
                {
                    // The balance shown is the second element of the returned array; m_HadYuFuKuan
                    // records which branch ran.
                    double[] totalMoneyAndYuE = k_bll.GetKeHuTotalMoneyAndYuE(dingdan.KeHuName);

                    label_YuE.Text = "余额：" + totalMoneyAndYuE[1] + "元";
                    m_HadYuFuKuan = true;
                }
                else
                {
                    label_YuE.Text = "该客户从未交过预付款";
                    m_HadYuFuKuan = false;
                }

                txt_YingShouMoney.Text = dingdan.YingShouMoney.ToString();
                txt_ShiShouMoney.Text = dingdan.ShiShouMoney.ToString();
                c_JieSuanState.SetValue(dingdan.JieSuanState.ToString());
            }
        }


        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Cleared first so that a rejected input, a "No" answer or a failed update never
            // leaves a true value from an earlier click.
            m_Success = false;

            Maticsoft.BLL.DingDan ddbll = new Maticsoft.BLL.DingDan();
            double shiShouMoney = 0;

            if (!double.TryParse(txt_ShiShouMoney.Text, out shiShouMoney))
            {
                MessageBox.Show("实收金额输入格式错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (MessageBox.Show("确实要结算吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Maticsoft.BLL.Users users_bll = new Maticsoft.BLL.Users();
                    // The settler is stored by real name; if the logged-in user has no record, an
                    // empty name is saved.
                    Maticsoft.Model.Users users_model = users_bll.GetModelByUserName(MainFrame.USERNAME);
                    string realname = "";
                    if (users_model != null) realname = users_model.RealName;

                    // The order is fetched again instead of reusing the copy read on load, so only
                    // the four fields set below change. If the order is gone, nothing is saved and
                    // no message appears.
                    Maticsoft.Model.DingDan dingdan = ddbll.GetModelByDingDanNo(m_DingDanNo);
                    if (dingdan != null)
                    {
                        Maticsoft.BLL.CUntily cunitly = new Maticsoft.BLL.CUntily();
                        // The settlement date comes from CUntily.GetSystemDate, not from the local
                        // clock.
                        dingdan.JieSuanDate = cunitly.GetSystemDate();
                        dingdan.JieSuanRen = realname;
                        dingdan.ShiShouMoney = shiShouMoney;
                        dingdan.JieSuanState = int.Parse(c_JieSuanState.GetValue());
                        if (ddbll.Update(dingdan))
                        {
                            // Output fields are set only after Update reports success. The form
                            // stays open, so the caller reads them once the user closes it.
                            m_Success = true;
                            m_ShiShouMoney = shiShouMoney.ToString();
                            m_JieSuanState = c_JieSuanState.Text;
                        }
                        else
                        {
                            MessageBox.Show("结算失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
