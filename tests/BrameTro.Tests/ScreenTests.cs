/*
 * Drives the app's screens through their private controls against a freshly emptied database. Each
 * test class seeds rows, shows a form or dialog, sets text or clicks buttons, and answers any
 * message box through Ui. It then checks the form's public fields and the rows that were saved.
 * xUnit builds a new class instance for each test, so each constructor resets and reseeds before
 * every test.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace BrameTro.Tests
{
    public class LoginTests
    {
        public LoginTests()
        {
            Db.Reset();
            Db.Exec("insert into Users(UserName,PassWord,RealName) values('admin','123','管理员')");
        }

        LoginDialog Login(string name, string password, out int warnings)
        {
            LoginDialog l = new LoginDialog();
            l.Show();
            Ui.Field<TextBox>(l, "txt_UserName").Text = name;
            Ui.Field<TextBox>(l, "txt_PassWord").Text = password;
            // The dialog is shown first so its controls are live. Each warning box is closed with
            // OK, and the number of those boxes becomes warnings.
            warnings = Ui.Answer(DialogResult.OK, () => Ui.Field<Button>(l, "bt_Login").PerformClick()).Count;
            return l;
        }

        [Fact]
        public void RightPairLogsInAndCloses()
        {
            int warnings;
            LoginDialog l = Login("admin", "123", out warnings);
            Assert.Equal(0, warnings);
            Assert.False(l.isExit);
            Assert.False(l.Visible);
            Assert.Equal("admin", MainFrame.USERNAME);
        }

        [Fact]
        public void WrongPairOrEmptyNameWarnsAndStaysOpen()
        {
            // Three failing cases: a wrong password, an unknown user and a name made only of a
            // space. Each should give one warning and leave the dialog open with isExit true.
            foreach (string[] pair in new[] { new[] { "admin", "456" }, new[] { "nobody", "123" }, new[] { " ", "123" } })
            {
                int warnings;
                LoginDialog l = Login(pair[0], pair[1], out warnings);
                Assert.Equal(1, warnings);
                Assert.True(l.isExit);
                Assert.True(l.Visible);
                l.Close();
            }
        }

        [Fact]
        public void ExitLeavesIsExitTrue()
        {
            LoginDialog l = new LoginDialog();
            l.Show();
            Ui.Field<Button>(l, "bt_Exit").PerformClick();
            Assert.True(l.isExit);
            Assert.False(l.Visible);
        }
    }

    public class MainFrameTests
    {
        public MainFrameTests() { Db.Reset(); }

        [Fact]
        public void StripOpensArchiveSaleAndBothDialogsForTheNumberTyped()
        {
            Db.Order("XS9", "张三", 100, 0, 1);
            Db.Exec("insert into DingDanXiangQing(ProductName,XingHao,ShiShouShuLiang_Kuai,ShiShouShuLiang) values('砖','A1',4,1.5)");
            // The newest detail line's ID, typed into txt_No later for the ShiShou dialog.
            object lineId = Db.Single("select max(ID) from DingDanXiangQing");
            MainFrame m = new MainFrame();
            m.Show();

            Ui.Field<ToolStripMenuItem>(m, "m_ArchiveSale").PerformClick();
            Assert.IsType<ArchiveSale>(Ui.Field<Panel>(m, "panel_Main").Controls[0]);

            // txt_No is read as an order number by the JieSuan item here, and as a detail-line ID
            // by the ShiShou item below.
            ToolStripComboBox no = Ui.Field<ToolStripComboBox>(m, "txt_No");
            no.Text = "XS9";
            JieSuanYuFuKuanDialog jieSuan = null;
            // onOpen keeps the dialog and closes it, which lets the modal call behind the menu
            // item return.
            Ui.Run(() => Ui.Field<ToolStripMenuItem>(m, "m_JieSuan").PerformClick(), f => { jieSuan = f as JieSuanYuFuKuanDialog; f.Close(); });
            Assert.Equal("XS9", jieSuan.m_DingDanNo);
            Assert.Equal("张三", jieSuan.m_KeHuName);

            no.Text = lineId.ToString();
            ShiShouDialog shiShou = null;
            Ui.Run(() => Ui.Field<ToolStripMenuItem>(m, "m_ShiShou").PerformClick(), f => { shiShou = f as ShiShouDialog; f.Close(); });
            Assert.Equal("砖", shiShou.m_ProductName);
            Assert.Equal("A1", shiShou.m_XingHao);
            // 4 and 1.5 are the block count and quantity seeded into the detail line.
            Assert.Equal(4, shiShou.m_Kuai1);
            Assert.Equal(1.5, shiShou.m_ShuLiang1);
            m.Close();
        }
    }

    public class ArchiveSaleTests
    {
        ArchiveSale screen;
        DataGridView grid;

        public ArchiveSaleTests()
        {
            Db.Reset();
            Db.Exec("insert into KeHu(KeHuName) values('张三'),('李四')");
            Db.Order("XS1", "张三", 100, 0, 1);
            Db.Order("XS2", "李四", 200, 0, 1);
            // The screen is a control, so it is placed on a shown form to have its controls
            // created and displayed as in the app.
            Form host = new Form();
            screen = new ArchiveSale();
            host.Controls.Add(screen);
            host.Show();
            grid = Ui.Field<DataGridView>(screen, "dataGridView1");
        }

        string[] ListedNos()
        {
            // FillDataGrid is called each time so the list follows the current filter and radio
            // choice; the grid's DataSource is then read back as a DataTable.
            screen.FillDataGrid();
            DataTable t = (DataTable)grid.DataSource;
            string[] nos = new string[t.Rows.Count];
            for (int i = 0; i < nos.Length; i++) nos[i] = t.Rows[i]["DingDanNo"].ToString();
            return nos;
        }

        [Fact]
        public void AllCustomersGivesNoConditionAndAChosenCustomerGivesOne()
        {
            MyComboBox names = Ui.Field<MyComboBox>(screen, "c_Name");
            // The name list starts with the 所有客户 entry, followed by the customers in insert order.
            Assert.Equal(new[] { "所有客户", "张三", "李四" }, new[] { names.Items[0].ToString(), names.Items[1].ToString(), names.Items[2].ToString() });
            Assert.Equal(new[] { "XS1", "XS2" }, ListedNos());
            // Filtering on 李 leaves only 李四's order, XS2.
            Ui.Field<TextBox>(screen, "txt_FindKeHu").Text = "李";
            Assert.Equal(new[] { "XS2" }, ListedNos());
        }

        [Fact]
        public void ArchiveThenUnarchiveMovesTheOrderBetweenTheLists()
        {
            ListedNos();
            // The selection is cleared first so that row 0 (XS1) is the only selected row the
            // button acts on.
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            Ui.Answer(DialogResult.Yes, () => Ui.Field<Button>(screen, "bt_Archive").PerformClick());
            // Once XS1 is archived, the list as first shown no longer contains it.
            Assert.Equal(new[] { "XS2" }, ListedNos());

            // r_1 lists the archived orders: XS1 now, and none once it is unarchived. r_2 lists
            // both orders.
            Ui.Field<RadioButton>(screen, "r_1").Checked = true;
            Assert.Equal(new[] { "XS1" }, ListedNos());
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            Ui.Answer(DialogResult.Yes, () => Ui.Field<Button>(screen, "bt_NoArchive").PerformClick());
            Assert.Empty(ListedNos());
            Ui.Field<RadioButton>(screen, "r_2").Checked = true;
            Assert.Equal(new[] { "XS1", "XS2" }, ListedNos());
        }
    }

    public class JieSuanTests
    {
        public JieSuanTests()
        {
            Db.Reset();
            Db.Exec("insert into Users(UserName,PassWord,RealName) values('admin','123','管理员')");
            // The test expects JieSuanRen to be saved as admin's RealName, 管理员, rather than the
            // login name.
            MainFrame.USERNAME = "admin";
        }

        JieSuanYuFuKuanDialog Open(string no)
        {
            JieSuanYuFuKuanDialog d = new JieSuanYuFuKuanDialog();
            // The order number is set before Show. By the time Show returns, the balance label and
            // state box already show that order.
            d.m_DingDanNo = no;
            d.Show();
            return d;
        }

        [Fact]
        public void ShowsTheBalanceAndSavesTheSettlement()
        {
            Db.Exec("insert into KeHuPays(KeHuName,Money) values('张三',2000),('张三',1000)");
            Db.Order("XS1", "张三", 800, 800, 2);
            Db.Order("XS2", "张三", 500, 0, 1);
            JieSuanYuFuKuanDialog d = Open("XS2");
            // 3000 was paid in, minus the 800 already received on XS1 (XS2 has received 0): 3000 −
            // 800 = 2200.
            Assert.Equal("余额：2200元", Ui.Field<Label>(d, "label_YuE").Text);
            MyComboBox state = Ui.Field<MyComboBox>(d, "c_JieSuanState");
            Assert.Equal("未结算", state.Text);

            Ui.Field<TextBox>(d, "txt_ShiShouMoney").Text = "450";
            // SetValue("2") chooses 已结算, which is saved as JieSuanState 2.
            state.SetValue("2");
            Ui.Answer(DialogResult.Yes, () => Ui.Field<Button>(d, "bt_OK").PerformClick());
            Assert.True(d.m_Success);
            Assert.Equal("已结算", d.m_JieSuanState);
            Assert.Equal(450.0, System.Convert.ToDouble(Db.Single("select ShiShouMoney from DingDan where DingDanNo='XS2'")));
            Assert.Equal(2, Db.Single("select JieSuanState from DingDan where DingDanNo='XS2'"));
            Assert.Equal("管理员", Db.Single("select JieSuanRen from DingDan where DingDanNo='XS2'"));
            Assert.NotNull(Db.Single("select JieSuanDate from DingDan where DingDanNo='XS2'") as System.DateTime?);
            d.Close();
            // After 450 is saved on XS2, the total paid in stays 3000 and the balance becomes 3000
            // − 800 − 450 = 1750.
            Assert.Equal(new[] { 3000.0, 1750.0 }, new Maticsoft.BLL.KeHuPays().GetKeHuTotalMoneyAndYuE("张三"));
        }

        [Fact]
        public void CustomerWithoutPrepaymentAndABadAmountSaveNothing()
        {
            Db.Order("XS3", "李四", 500, 0, 1);
            JieSuanYuFuKuanDialog d = Open("XS3");
            // 李四 has no KeHuPays rows, so the label shows the no-prepayment text and m_HadYuFuKuan
            // is false.
            Assert.Equal("该客户从未交过预付款", Ui.Field<Label>(d, "label_YuE").Text);
            Assert.False(d.m_HadYuFuKuan);
            Ui.Field<TextBox>(d, "txt_ShiShouMoney").Text = "abc";
            // A non-numeric amount gives exactly one warning and leaves the order unsettled, with
            // JieSuanState still 1.
            Assert.Single(Ui.Answer(DialogResult.OK, () => Ui.Field<Button>(d, "bt_OK").PerformClick()));
            Assert.False(d.m_Success);
            Assert.Equal(1, Db.Single("select JieSuanState from DingDan where DingDanNo='XS3'"));
            d.Close();
        }

        [Fact]
        public void AMissingOrderNumberGivesNull()
        {
            // An unknown number gives null rather than an exception.
            Assert.Null(new Maticsoft.BLL.DingDan().GetModelByDingDanNo("none"));
        }
    }

    public class ShiShouTests
    {
        ShiShouDialog d;

        public ShiShouTests()
        {
            Db.Reset();
            // The product's Volumn of 0.25 is what turns blocks into quantity in the test below.
            Db.Exec("insert into Products(ProductName,XingHao,Volumn) values('砖','A1',0.25)");
            Db.Exec("insert into DingDanXiangQing(ProductName,XingHao,ShiShouShuLiang_Kuai,ShiShouShuLiang) values('砖','A1',10,2.5)");
            d = new ShiShouDialog();
            // m_ID points the dialog at the newest detail line, the one just inserted.
            d.m_ID = System.Convert.ToInt32(Db.Single("select max(ID) from DingDanXiangQing"));
            d.m_ProductName = "砖";
            d.m_XingHao = "A1";
            d.Show();
        }

        [Fact]
        public void ComputesTheQuantityFromTheBlocksAndSavesIt()
        {
            Ui.Field<TextBox>(d, "txt_Kuai").Text = "12";
            Ui.Call(d, "bt_JiSuan_LinkClicked", null, null);
            // 12 blocks × 0.25 = 3, the quantity expected after the compute link.
            Assert.Equal("3", Ui.Field<TextBox>(d, "txt_ShuLiang").Text);
            Ui.Answer(DialogResult.Yes, () => Ui.Field<Button>(d, "bt_OK").PerformClick());
            Assert.True(d.m_Success);
            Assert.Equal(12, d.m_Kuai1);
            // Both columns hold the new values, and the dialog is disposed after a confirmed save.
            Assert.Equal(12, Db.Single("select ShiShouShuLiang_Kuai from DingDanXiangQing"));
            Assert.Equal(3.0, Db.Single("select ShiShouShuLiang from DingDanXiangQing"));
            Assert.True(d.IsDisposed);
        }

        [Fact]
        public void BadInputWarnsAndSavesNothing()
        {
            Ui.Field<TextBox>(d, "txt_Kuai").Text = "x";
            // A non-numeric block count warns once on compute and once again on OK.
            Assert.Single(Ui.Answer(DialogResult.OK, () => Ui.Call(d, "bt_JiSuan_LinkClicked", null, null)));
            Assert.Single(Ui.Answer(DialogResult.OK, () => Ui.Field<Button>(d, "bt_OK").PerformClick()));
            Ui.Field<TextBox>(d, "txt_Kuai").Text = "5";
            Ui.Field<TextBox>(d, "txt_ShuLiang").Text = "y";
            // With valid blocks but a non-numeric quantity, OK still warns once, and the row keeps
            // its seeded 10 blocks.
            Assert.Single(Ui.Answer(DialogResult.OK, () => Ui.Field<Button>(d, "bt_OK").PerformClick()));
            Assert.False(d.m_Success);
            Assert.Equal(10, Db.Single("select ShiShouShuLiang_Kuai from DingDanXiangQing"));
            d.Close();
        }
    }
}
