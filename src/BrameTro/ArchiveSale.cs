/*
 * A Windows Forms control that lists sales orders filtered by customer, date range and archive
 * state, and archives or unarchives the selected rows. On load, the customer combo box is filled
 * with an "all customers" entry followed by every customer, and the date pickers are set to the
 * current month. FillDataGrid turns the filter controls into a SQL where-clause and binds the
 * result table to the grid. Both archive buttons gather the hidden ID cell of each selected row
 * into a comma-separated list. They pass that list to the business layer and reload the grid on
 * success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrameTro
{
    public class ArchiveSale : UserControl
    {
        private Label label4;
        private PictureBox pictureBox1;
        private Button bt_Find;
        private DateTimePicker txt_EndDate;
        private DateTimePicker txt_StartDate;
        private Label label2;
        private Label label1;
        private Button bt_NoArchive;
        private Button bt_Archive;
        private RadioButton r_2;
        private RadioButton r_1;
        private MyComboBox c_Name;
        private Label label6;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column16;
        private TextBox txt_FindKeHu;
        private IContainer components = null;

        public ArchiveSale()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        private void ArchiveSale_SizeChanged(object sender, EventArgs e)
        {
            // Stretches the grid with the control, keeping a 15-pixel right margin and a 20-pixel
            // bottom margin.
            dataGridView1.Width = this.Width - dataGridView1.Left - 15;
            dataGridView1.Height = this.Height - dataGridView1.Top - 20;
        }

        private void ArchiveSale_Load(object sender, EventArgs e)
        {
            // Value "-1" is the marker FillDataGrid checks to leave out the customer filter.
            // Selecting index 0 below makes it the default.
            c_Name.Items.Add(new ListItem("-1", "所有客户"));
            Maticsoft.BLL.KeHu f = new Maticsoft.BLL.KeHu();
            List<Maticsoft.Model.KeHu> list = f.GetModelList("");
            for (int i = 0; i < list.Count; i++)
            {
                c_Name.Items.Add(new ListItem(list[i].KeHuname, list[i].KeHuname));
            }
            c_Name.SelectedIndex = 0;
            //查询起止日期，默认为当月起止日期
            txt_StartDate.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM") + "-01");
            // Start is the 1st of the current month. Adding a month and subtracting a day gives
            // the last day, e.g. the 30th for a 30-day month.
            txt_EndDate.Value = txt_StartDate.Value.AddMonths(1).AddDays(-1);
        }

        #region FillDataGrid 填充DataGridView
        public void FillDataGrid()
        {
            Maticsoft.BLL.DingDan d = new Maticsoft.BLL.DingDan();
            DateTime start = txt_StartDate.Value;
            // One day is added and compared with '<', so orders at any time on the end date are
            // included. An end date of the 15th becomes DingDanDate < the 16th.
            DateTime end = txt_EndDate.Value.AddDays(1);
            string sqlWhere = "";
            if (c_Name.GetValue() != "-1")
                sqlWhere = "KeHuName='" + c_Name.Text.Replace("'", "''") + "'";
            if (sqlWhere != "")
                sqlWhere += " and ";
            sqlWhere += "DingDanDate>='" + start.ToString("yyyy-MM-dd") + "' and DingDanDate<'" + end.ToString("yyyy-MM-dd") + "'";
            // r_1 ("已存档") selects state 2, otherwise state 1. r_2 is checked by default, so a
            // first search lists state 1.
            if (r_1.Checked)
                sqlWhere += " and DingDanState=2";
            else
            sqlWhere += " and DingDanState=1";
            dataGridView1.DataSource = d.GetList_List(0,sqlWhere,"DingDanDate").Tables[0];
            dataGridView1.DoubleBuffered(true);
        }
        #endregion
        private void bt_Find_Click(object sender, EventArgs e)
        {
            FillDataGrid();
        }

        private void bt_Archive_Click(object sender, EventArgs e)
        {
            string nos = "";
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                // Cells[0] is the hidden ID column (Column2). Selecting rows with IDs 3 and 7
                // builds "3,7," and the trim leaves "3,7". An empty selection returns before any
                // prompt.
                nos += dataGridView1.SelectedRows[i].Cells[0].Value.ToString() + ",";
            }
            nos = nos.TrimEnd(',');
            if (nos == "")
                return;
            if(MessageBox.Show("确实要存档吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes)
            {
                Maticsoft.BLL.DingDan x = new Maticsoft.BLL.DingDan();
                // The grid is reloaded only when MakeArchive reports success; on false the old
                // rows stay shown.
                if (x.MakeArchive(nos))
                {
                    FillDataGrid();
                }
            }
        }

        private void bt_NoArchive_Click(object sender, EventArgs e)
        {
            string nos = "";
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                nos += dataGridView1.SelectedRows[i].Cells[0].Value.ToString() + ",";
            }
            nos = nos.TrimEnd(',');
            if (nos == "")
                return;
            if(MessageBox.Show("确实要解除存档吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes)
            {
                Maticsoft.BLL.DingDan x = new Maticsoft.BLL.DingDan();
                if (x.NoArchive(nos))
                {
                    FillDataGrid();
                }
            }
        }

        private void dataGridView1_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Row headers show 1-based numbers, so row index 0 displays "1".
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        private void txt_FindKeHu_TextChanged(object sender, EventArgs e)
        {
            string ss = txt_FindKeHu.Text;
            foreach (ListItem item in c_Name.Items)
            {
                // The first item containing the typed text wins, and matching is case-sensitive.
                // Empty text matches the "all customers" entry, because IndexOf("") returns 0.
                if (item.Text.IndexOf(ss) >= 0)
                {
                    c_Name.SelectedItem = item;
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Column2 (ID) must stay first in the AddRange list, because the archive handlers read the
        /// ID from Cells[0]. Each column binds to a result-table field through its
        /// DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            this.label4 = new Label();
            this.pictureBox1 = new PictureBox();
            this.bt_Find = new Button();
            this.txt_EndDate = new DateTimePicker();
            this.txt_StartDate = new DateTimePicker();
            this.label2 = new Label();
            this.label1 = new Label();
            this.bt_NoArchive = new Button();
            this.bt_Archive = new Button();
            this.r_2 = new RadioButton();
            this.r_1 = new RadioButton();
            this.label6 = new Label();
            this.dataGridView1 = new DataGridView();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column17 = new DataGridViewTextBoxColumn();
            this.Column18 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column20 = new DataGridViewTextBoxColumn();
            this.Column21 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column19 = new DataGridViewTextBoxColumn();
            this.Column16 = new DataGridViewTextBoxColumn();
            this.c_Name = new MyComboBox();
            this.txt_FindKeHu = new TextBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = SystemColors.ActiveCaption;
            this.label4.ForeColor = SystemColors.ActiveCaptionText;
            this.label4.Location = new Point(12, 6);
            this.label4.Name = "label4";
            this.label4.Size = new Size(95, 12);
            this.label4.TabIndex = 140;
            this.label4.Text = "档案管理-销售单";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SystemColors.ActiveCaption;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(1273, 23);
            this.pictureBox1.TabIndex = 139;
            this.pictureBox1.TabStop = false;
            // 
            // bt_Find
            // 
            this.bt_Find.Location = new Point(887, 36);
            this.bt_Find.Name = "bt_Find";
            this.bt_Find.Size = new Size(68, 23);
            this.bt_Find.TabIndex = 200;
            this.bt_Find.Text = "查找";
            this.bt_Find.UseVisualStyleBackColor = true;
            this.bt_Find.Click += new EventHandler(this.bt_Find_Click);
            // 
            // txt_EndDate
            // 
            this.txt_EndDate.Location = new Point(634, 38);
            this.txt_EndDate.Name = "txt_EndDate";
            this.txt_EndDate.Size = new Size(102, 21);
            this.txt_EndDate.TabIndex = 3;
            // 
            // txt_StartDate
            // 
            this.txt_StartDate.Location = new Point(451, 38);
            this.txt_StartDate.Name = "txt_StartDate";
            this.txt_StartDate.Size = new Size(102, 21);
            this.txt_StartDate.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(567, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 205;
            this.label2.Text = "结束日期：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(384, 42);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 204;
            this.label1.Text = "开始日期：";
            // 
            // bt_NoArchive
            // 
            this.bt_NoArchive.BackColor = SystemColors.Control;
            this.bt_NoArchive.Location = new Point(1027, 36);
            this.bt_NoArchive.Name = "bt_NoArchive";
            this.bt_NoArchive.Size = new Size(68, 23);
            this.bt_NoArchive.TabIndex = 202;
            this.bt_NoArchive.Text = "解除存档";
            this.bt_NoArchive.UseVisualStyleBackColor = true;
            this.bt_NoArchive.Click += new EventHandler(this.bt_NoArchive_Click);
            // 
            // bt_Archive
            // 
            this.bt_Archive.Location = new Point(957, 36);
            this.bt_Archive.Name = "bt_Archive";
            this.bt_Archive.Size = new Size(68, 23);
            this.bt_Archive.TabIndex = 201;
            this.bt_Archive.Text = "存档";
            this.bt_Archive.UseVisualStyleBackColor = true;
            this.bt_Archive.Click += new EventHandler(this.bt_Archive_Click);
            // 
            // r_2
            // 
            this.r_2.AutoSize = true;
            this.r_2.Checked = true;
            this.r_2.Location = new Point(818, 40);
            this.r_2.Name = "r_2";
            this.r_2.Size = new Size(59, 16);
            this.r_2.TabIndex = 5;
            this.r_2.TabStop = true;
            this.r_2.Text = "未存档";
            this.r_2.UseVisualStyleBackColor = true;
            // 
            // r_1
            // 
            this.r_1.AutoSize = true;
            this.r_1.Location = new Point(750, 40);
            this.r_1.Name = "r_1";
            this.r_1.Size = new Size(59, 16);
            this.r_1.TabIndex = 4;
            this.r_1.Text = "已存档";
            this.r_1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(13, 42);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 203;
            this.label6.Text = "客户名称：";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column2,
            this.Column10,
            this.Column14,
            this.Column6,
            this.Column5,
            this.Column8,
            this.Column17,
            this.Column18,
            this.Column1,
            this.Column11,
            this.Column15,
            this.Column9,
            this.Column20,
            this.Column21,
            this.Column13,
            this.Column7,
            this.Column19,
            this.Column16});
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new Point(15, 75);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowHeadersWidth = 60;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1226, 278);
            this.dataGridView1.TabIndex = 206;
            this.dataGridView1.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dataGridView1_RowStateChanged);
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ID";
            this.Column2.FillWeight = 10F;
            this.Column2.HeaderText = "编号";
            this.Column2.MinimumWidth = 10;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Visible = false;
            this.Column2.Width = 40;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "DingDanNo";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column10.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column10.HeaderText = "销售单编号";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column10.Width = 90;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "KeHuName";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column14.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column14.HeaderText = "客户名称";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column14.Width = 150;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "DingDanDate";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "yyyy-MM-dd";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column6.HeaderText = "销售单日期";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 90;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "JieSuanFangShi";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column5.HeaderText = "结算方式";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 70;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "JieSuanState";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column8.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column8.HeaderText = "结算状态";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 70;
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "YingShouMoney";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column17.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column17.HeaderText = "应收金额";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column17.Width = 80;
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "ShiShouMoney";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column18.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column18.HeaderText = "实收金额";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column18.Width = 80;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Driver";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column1.FillWeight = 30F;
            this.Column1.HeaderText = "驾驶员";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 90;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "CarNo";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column11.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column11.HeaderText = "车牌号";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column11.Width = 70;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "TransportKind";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column15.DefaultCellStyle = dataGridViewCellStyle12;
            this.Column15.HeaderText = "运输道路";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column15.Width = 70;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "TransportPrice";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column9.DefaultCellStyle = dataGridViewCellStyle13;
            this.Column9.HeaderText = "运输单价";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column9.Width = 70;
            // 
            // Column20
            // 
            this.Column20.DataPropertyName = "Salesman";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column20.DefaultCellStyle = dataGridViewCellStyle14;
            this.Column20.HeaderText = "业务员";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column20.Width = 90;
            // 
            // Column21
            // 
            this.Column21.DataPropertyName = "Commission";
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column21.DefaultCellStyle = dataGridViewCellStyle15;
            this.Column21.HeaderText = "提成单价";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column21.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column21.Width = 70;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "UnloadPrice";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column13.DefaultCellStyle = dataGridViewCellStyle16;
            this.Column13.HeaderText = "卸货单价";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column13.Width = 70;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column7.DataPropertyName = "BeiZhu";
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle17;
            this.Column7.HeaderText = "备注";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "ZhiDanRen";
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column19.DefaultCellStyle = dataGridViewCellStyle18;
            this.Column19.HeaderText = "操作人";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column19.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column19.Width = 70;
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "DingDanState";
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column16.DefaultCellStyle = dataGridViewCellStyle19;
            this.Column16.HeaderText = "是否存档";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column16.Width = 70;
            // 
            // c_Name
            // 
            this.c_Name.DisplayMember = "Text";
            this.c_Name.DrawMode = DrawMode.OwnerDrawVariable;
            this.c_Name.DropDownStyle = ComboBoxStyle.DropDownList;
            this.c_Name.DropDownWidth = 300;
            this.c_Name.FormattingEnabled = true;
            this.c_Name.Location = new Point(81, 37);
            this.c_Name.MaxDropDownItems = 20;
            this.c_Name.Name = "c_Name";
            this.c_Name.Size = new Size(217, 22);
            this.c_Name.TabIndex = 1;
            this.c_Name.ValueMember = "Value";
            // 
            // txt_FindKeHu
            // 
            this.txt_FindKeHu.Location = new Point(300, 37);
            this.txt_FindKeHu.Name = "txt_FindKeHu";
            this.txt_FindKeHu.Size = new Size(63, 21);
            this.txt_FindKeHu.TabIndex = 210;
            this.txt_FindKeHu.TextChanged += new EventHandler(this.txt_FindKeHu_TextChanged);
            // 
            // ArchiveSale
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txt_FindKeHu);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bt_Find);
            this.Controls.Add(this.txt_EndDate);
            this.Controls.Add(this.txt_StartDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_NoArchive);
            this.Controls.Add(this.bt_Archive);
            this.Controls.Add(this.r_2);
            this.Controls.Add(this.r_1);
            this.Controls.Add(this.c_Name);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ArchiveSale";
            this.Size = new Size(1273, 726);
            this.Load += new EventHandler(this.ArchiveSale_Load);
            this.SizeChanged += new EventHandler(this.ArchiveSale_SizeChanged);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
