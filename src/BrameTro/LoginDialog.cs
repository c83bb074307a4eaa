/*
 * Login form. Login looks up the trimmed user name through Maticsoft.BLL.Users and compares the
 * stored password with the typed one exactly, without trimming. On success it sets
 * MainFrame.USERNAME, sets isExit to false and closes. Any other way of closing leaves isExit at
 * true.
 */
using System;
using System.Windows.Forms;

namespace BrameTro
{
    public partial class LoginDialog : Form
    {
        /// <summary>
        /// 登录成功时为false；退出或关闭窗口时为true，程序结束
        /// </summary>
        public bool isExit = true;

        public LoginDialog()
        {
            InitializeComponent();
        }

        private void bt_Login_Click(object sender, EventArgs e)
        {
            string username = txt_UserName.Text.Trim();
            if (username == "")
            {
                MessageBox.Show("请输入用户名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Maticsoft.BLL.Users users_bll = new Maticsoft.BLL.Users();
            Maticsoft.Model.Users users_model = users_bll.GetModelByUserName(username);
            // A missing user and a wrong password show the same message.
            if (users_model == null || users_model.PassWord != txt_PassWord.Text)
            {
                MessageBox.Show("用户名或密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MainFrame.USERNAME = username;
            isExit = false;
            Close();
        }

        private void bt_Exit_Click(object sender, EventArgs e)
        {
            isExit = true;
            Close();
        }
    }
}
