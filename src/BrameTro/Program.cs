/*
 * Application entry point. When the machine reports a network connection, it reads the local
 * version from Update.xml and compares it with the version stored for a fixed product name. If the
 * stored version is numerically greater, it starts ShengJi.exe. Startup then continues to the
 * login dialog in every case, and the main window runs only if that dialog's isExit flag is false.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Maticsoft.BLL;
using Maticsoft.Model;
using System.Runtime.InteropServices;

namespace BrameTro
{
    static class Program
    {
        [DllImport("wininet.dll")]
        //用来检测是否联网时使用的DLL函数名
        private static extern bool InternetGetConnectedState(Int32 Description, Int32 ReservedValue);
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            #region 检测程序更新状态并打开升级程序
            // No connection skips the update check entirely.
            if (InternetGetConnectedState(0, 0))
            {
                try
                {
                    if (File.Exists(Application.StartupPath + "\\Update.xml"))
                    {
                        FileStream myFs = new FileStream(Application.StartupPath + "\\Update.xml", FileMode.Open);
                        XmlTextReader MyXml = new XmlTextReader(myFs);
                        // A null resolver stops the reader from fetching any external resources
                        // referenced by the file.
                        MyXml.XmlResolver = null;
                        string MyVersion = "0";
                        // Takes the Num attribute of the first element named Version; if none is
                        // found, the local version stays "0".
                        while (MyXml.Read())
                        {
                            if (MyXml.Name == "Version")
                            {
                                MyVersion = MyXml.GetAttribute("Num");
                                break;
                            }
                        }
                        Maticsoft.BLL.Version_News vn = new Maticsoft.BLL.Version_News();
                        Maticsoft.Model.Version_News m = vn.GetModelByProduct("桂福祥销售管理系统");
                        string newversion = "0";
                        // No stored record leaves the remote version at "0", which never exceeds a
                        // parsed local version.
                        if (m != null)
                            newversion = m.Version;
                        try
                        {
                            // Versions are compared as doubles; a non-numeric or missing value
                            // throws and is swallowed, so the update is skipped without a message.
                            if (double.Parse(newversion) > double.Parse(MyVersion))
                            {
                                Process.Start("ShengJi.exe");
                            }
                        }
                        catch { }
                        MyXml.Close();
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("执行错误！" + e.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            #endregion
            #region 打开登陆窗口
            LoginDialog l = new LoginDialog();
            l.ShowDialog();
            // isExit is read only after ShowDialog returns.
            if (l.isExit == false)
                Application.Run(new MainFrame());
            #endregion
        }
    }
}
