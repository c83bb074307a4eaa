namespace BrameTro
{
    partial class ShiShouDialog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Kuai = new System.Windows.Forms.TextBox();
            this.bt_OK = new System.Windows.Forms.Button();
            this.txt_ShuLiang = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_JiSuan = new System.Windows.Forms.LinkLabel();
            this.label_Name = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "实收块数：";
            // 
            // txt_Kuai
            // 
            this.txt_Kuai.Location = new System.Drawing.Point(95, 80);
            this.txt_Kuai.Name = "txt_Kuai";
            this.txt_Kuai.Size = new System.Drawing.Size(100, 21);
            this.txt_Kuai.TabIndex = 1;
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(128, 137);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 5;
            this.bt_OK.Text = "确定";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // txt_ShuLiang
            // 
            this.txt_ShuLiang.Location = new System.Drawing.Point(277, 80);
            this.txt_ShuLiang.Name = "txt_ShuLiang";
            this.txt_ShuLiang.Size = new System.Drawing.Size(100, 21);
            this.txt_ShuLiang.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(210, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "实收数量：";
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(209, 137);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 6;
            this.bt_Cancel.Text = "关闭";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_JiSuan
            // 
            this.bt_JiSuan.AutoSize = true;
            this.bt_JiSuan.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.bt_JiSuan.LinkColor = System.Drawing.Color.Black;
            this.bt_JiSuan.Location = new System.Drawing.Point(382, 85);
            this.bt_JiSuan.Name = "bt_JiSuan";
            this.bt_JiSuan.Size = new System.Drawing.Size(17, 12);
            this.bt_JiSuan.TabIndex = 3;
            this.bt_JiSuan.TabStop = true;
            this.bt_JiSuan.Text = "…";
            this.bt_JiSuan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bt_JiSuan_LinkClicked);
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(28, 32);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(77, 12);
            this.label_Name.TabIndex = 170;
            this.label_Name.Text = "产品名称型号";
            // 
            // ShiShouDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 197);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.bt_JiSuan);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.txt_ShuLiang);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.txt_Kuai);
            this.Controls.Add(this.label1);
            this.Name = "ShiShouDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "实收数量";
            this.Load += new System.EventHandler(this.ShiShouDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Kuai;
        private System.Windows.Forms.Button bt_OK;
        private System.Windows.Forms.TextBox txt_ShuLiang;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.LinkLabel bt_JiSuan;
        private System.Windows.Forms.Label label_Name;
    }
}
