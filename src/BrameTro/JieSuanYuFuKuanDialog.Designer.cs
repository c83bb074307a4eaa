namespace BrameTro
{
    partial class JieSuanYuFuKuanDialog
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
            this.txt_ShiShouMoney = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.label_YuE = new System.Windows.Forms.Label();
            this.txt_YingShouMoney = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.c_JieSuanState = new BrameTro.MyComboBox();
            this.SuspendLayout();
            // 
            // txt_ShiShouMoney
            // 
            this.txt_ShiShouMoney.Location = new System.Drawing.Point(117, 107);
            this.txt_ShiShouMoney.Name = "txt_ShiShouMoney";
            this.txt_ShiShouMoney.Size = new System.Drawing.Size(101, 21);
            this.txt_ShiShouMoney.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(52, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 163;
            this.label8.Text = "实收金额：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 162;
            this.label5.Text = "结算状态：";
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(140, 153);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 6;
            this.bt_OK.Text = "结算";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(221, 153);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 7;
            this.bt_Cancel.Text = "关闭";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // label_YuE
            // 
            this.label_YuE.AutoSize = true;
            this.label_YuE.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_YuE.Location = new System.Drawing.Point(50, 30);
            this.label_YuE.Name = "label_YuE";
            this.label_YuE.Size = new System.Drawing.Size(80, 19);
            this.label_YuE.TabIndex = 167;
            this.label_YuE.Text = "余额：0";
            // 
            // txt_YingShouMoney
            // 
            this.txt_YingShouMoney.Location = new System.Drawing.Point(117, 76);
            this.txt_YingShouMoney.Name = "txt_YingShouMoney";
            this.txt_YingShouMoney.ReadOnly = true;
            this.txt_YingShouMoney.Size = new System.Drawing.Size(101, 21);
            this.txt_YingShouMoney.TabIndex = 1;
            this.txt_YingShouMoney.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 169;
            this.label1.Text = "应收金额：";
            // 
            // c_JieSuanState
            // 
            this.c_JieSuanState.DisplayMember = "Text";
            this.c_JieSuanState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.c_JieSuanState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_JieSuanState.FormattingEnabled = true;
            this.c_JieSuanState.Location = new System.Drawing.Point(296, 107);
            this.c_JieSuanState.MaxDropDownItems = 20;
            this.c_JieSuanState.Name = "c_JieSuanState";
            this.c_JieSuanState.Size = new System.Drawing.Size(101, 22);
            this.c_JieSuanState.TabIndex = 4;
            this.c_JieSuanState.ValueMember = "Value";
            // 
            // JieSuanYuFuKuanDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 228);
            this.Controls.Add(this.txt_YingShouMoney);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_YuE);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.txt_ShiShouMoney);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.c_JieSuanState);
            this.Controls.Add(this.label5);
            this.Name = "JieSuanYuFuKuanDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "结算";
            this.Load += new System.EventHandler(this.JieSuanYuFuKuanDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txt_ShiShouMoney;
        private System.Windows.Forms.Label label8;
        private MyComboBox c_JieSuanState;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button bt_OK;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Label label_YuE;
        private System.Windows.Forms.TextBox txt_YingShouMoney;
        private System.Windows.Forms.Label label1;
    }
}
