namespace BrameTro
{
    partial class MainFrame
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.m_DangAn = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ArchiveSale = new System.Windows.Forms.ToolStripMenuItem();
            this.txt_No = new System.Windows.Forms.ToolStripComboBox();
            this.m_JieSuan = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ShiShou = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_No
            // 
            this.txt_No.AutoSize = false;
            this.txt_No.Name = "txt_No";
            this.txt_No.Size = new System.Drawing.Size(100, 23);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_DangAn,
            this.m_JieSuan,
            this.m_ShiShou,
            this.txt_No});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 27);
            this.menuStrip1.TabIndex = 0;
            // 
            // m_DangAn
            // 
            this.m_DangAn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ArchiveSale});
            this.m_DangAn.Name = "m_DangAn";
            this.m_DangAn.Size = new System.Drawing.Size(68, 23);
            this.m_DangAn.Text = "档案管理";
            // 
            // m_ArchiveSale
            // 
            this.m_ArchiveSale.Name = "m_ArchiveSale";
            this.m_ArchiveSale.Size = new System.Drawing.Size(112, 22);
            this.m_ArchiveSale.Text = "销售单";
            this.m_ArchiveSale.Click += new System.EventHandler(this.m_ArchiveSale_Click);
            // 
            // m_JieSuan
            // 
            this.m_JieSuan.Name = "m_JieSuan";
            this.m_JieSuan.Size = new System.Drawing.Size(44, 23);
            this.m_JieSuan.Text = "结算";
            this.m_JieSuan.Click += new System.EventHandler(this.m_JieSuan_Click);
            // 
            // m_ShiShou
            // 
            this.m_ShiShou.Name = "m_ShiShou";
            this.m_ShiShou.Size = new System.Drawing.Size(68, 23);
            this.m_ShiShou.Text = "实收数量";
            this.m_ShiShou.Click += new System.EventHandler(this.m_ShiShou_Click);
            // 
            // panel_Main
            // 
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Location = new System.Drawing.Point(0, 27);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(1280, 733);
            this.panel_Main.TabIndex = 1;
            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainFrame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销售管理系统";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem m_DangAn;
        private System.Windows.Forms.ToolStripMenuItem m_ArchiveSale;
        private System.Windows.Forms.ToolStripComboBox txt_No;
        private System.Windows.Forms.ToolStripMenuItem m_JieSuan;
        private System.Windows.Forms.ToolStripMenuItem m_ShiShou;
        private System.Windows.Forms.Panel panel_Main;
    }
}
