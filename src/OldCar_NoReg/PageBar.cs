/*
 * Provides a paging bar: a label shows the record count, the current page and the page count, next
 * to links for the first, previous, next and last page and a text box with a jump link. The host
 * sets TotalRecord and PageSize, calls MakePager to compute TotalPage and clamp CurrentPage, and
 * subscribes to ShowDataGridView to load the rows of CurrentPage. Each navigation link changes
 * CurrentPage, raises that event and then rewrites the label, so a handler already sees the new
 * page number. Setting the properties alone changes nothing on screen until MakePager runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OldCar_NoReg
{
    public class PageBar : UserControl
    {
        LinkLabel FirstPage;
        LinkLabel PrePage;
        LinkLabel NextPage;
        LinkLabel LastPage;
        TextBox PageText;
        LinkLabel JumpPage;
        Label PageState;
        Panel panel1;
        private int totalrecord = 0;
        /// <summary>
        /// Rows per page. MakePager divides by it, so a value of zero makes it throw
        /// DivideByZeroException once there are records.
        /// </summary>
        private int pagesize = 10;
        private int totalpage = 0;
        /// <summary>
        /// 0 means no page yet; MakePager moves it to 1 once there are records.
        /// </summary>
        private int currentpage = 0;
        /// <summary>
        /// Carries no arguments, so handlers read CurrentPage and PageSize from the bar to decide
        /// which rows to load.
        /// </summary>
        public event ShowDataHandler ShowDataGridView;
        // 创建触发事件的方法 
        public void OnShowDataGridView()
        {
            // 如果没有事件绑定，则不触发
            if (ShowDataGridView != null)
                ShowDataGridView();
        }
        public delegate void ShowDataHandler();

        public PageBar()
        {
            InitializeComponent();
        }

        private IContainer components = null;
        private void InitializeComponent()
        {
            this.FirstPage = new System.Windows.Forms.LinkLabel();
            this.PrePage = new System.Windows.Forms.LinkLabel();
            this.NextPage = new System.Windows.Forms.LinkLabel();
            this.LastPage = new System.Windows.Forms.LinkLabel();
            this.PageText = new System.Windows.Forms.TextBox();
            this.JumpPage = new System.Windows.Forms.LinkLabel();
            this.PageState = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FirstPage
            // 
            this.FirstPage.AutoSize = true;
            this.FirstPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.FirstPage.LinkColor = System.Drawing.Color.Black;
            this.FirstPage.Location = new System.Drawing.Point(12, 6);
            this.FirstPage.Name = "FirstPage";
            this.FirstPage.Size = new System.Drawing.Size(29, 12);
            this.FirstPage.TabIndex = 0;
            this.FirstPage.TabStop = true;
            this.FirstPage.Text = "首页";
            this.FirstPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.FirstPage_LinkClicked);
            // 
            // PrePage
            // 
            this.PrePage.AutoSize = true;
            this.PrePage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.PrePage.LinkColor = System.Drawing.Color.Black;
            this.PrePage.Location = new System.Drawing.Point(47, 6);
            this.PrePage.Name = "PrePage";
            this.PrePage.Size = new System.Drawing.Size(41, 12);
            this.PrePage.TabIndex = 1;
            this.PrePage.TabStop = true;
            this.PrePage.Text = "上一页";
            this.PrePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PrePage_LinkClicked);
            // 
            // NextPage
            // 
            this.NextPage.AutoSize = true;
            this.NextPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.NextPage.LinkColor = System.Drawing.Color.Black;
            this.NextPage.Location = new System.Drawing.Point(94, 6);
            this.NextPage.Name = "NextPage";
            this.NextPage.Size = new System.Drawing.Size(41, 12);
            this.NextPage.TabIndex = 2;
            this.NextPage.TabStop = true;
            this.NextPage.Text = "下一页";
            this.NextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.NextPage_LinkClicked);
            // 
            // LastPage
            // 
            this.LastPage.AutoSize = true;
            this.LastPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LastPage.LinkColor = System.Drawing.Color.Black;
            this.LastPage.Location = new System.Drawing.Point(141, 6);
            this.LastPage.Name = "LastPage";
            this.LastPage.Size = new System.Drawing.Size(29, 12);
            this.LastPage.TabIndex = 3;
            this.LastPage.TabStop = true;
            this.LastPage.Text = "尾页";
            this.LastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LastPage_LinkClicked);
            // 
            // PageText
            // 
            this.PageText.Location = new System.Drawing.Point(176, 1);
            this.PageText.Name = "PageText";
            this.PageText.Size = new System.Drawing.Size(37, 21);
            this.PageText.TabIndex = 4;
            // 
            // JumpPage
            // 
            this.JumpPage.AutoSize = true;
            this.JumpPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.JumpPage.LinkColor = System.Drawing.Color.Black;
            this.JumpPage.Location = new System.Drawing.Point(219, 6);
            this.JumpPage.Name = "JumpPage";
            this.JumpPage.Size = new System.Drawing.Size(29, 12);
            this.JumpPage.TabIndex = 5;
            this.JumpPage.TabStop = true;
            this.JumpPage.Text = "跳转";
            this.JumpPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.JumpPage_LinkClicked);
            // 
            // PageState
            // 
            this.PageState.AutoSize = true;
            this.PageState.Location = new System.Drawing.Point(20, 6);
            this.PageState.Name = "PageState";
            this.PageState.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.PageState.Size = new System.Drawing.Size(131, 12);
            this.PageState.TabIndex = 6;
            this.PageState.Text = "共0条记录 第0页/共0页";
            this.PageState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.FirstPage);
            this.panel1.Controls.Add(this.PrePage);
            this.panel1.Controls.Add(this.JumpPage);
            this.panel1.Controls.Add(this.NextPage);
            this.panel1.Controls.Add(this.PageText);
            this.panel1.Controls.Add(this.LastPage);
            this.panel1.Location = new System.Drawing.Point(244, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(263, 22);
            this.panel1.TabIndex = 7;
            // 
            // PageBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PageState);
            this.Controls.Add(this.panel1);
            this.Name = "PageBar";
            this.Size = new System.Drawing.Size(522, 22);
            this.Load += new System.EventHandler(this.PageBar_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Centers the label and the link panel as one block. With a bar 522 wide, a label 131 wide
        /// and a panel 263 wide, the label starts at (522-131-263)/2 = 64.
        /// </summary>
        private void PageBar_Load(object sender, System.EventArgs e)
        {
            //重新设置PageState/panel1的位置
            PageState.Location = new Point((this.Width - PageState.Width - panel1.Width) / 2, PageState.Location.Y);
            // The panel follows the label directly, at 64+131 = 195 in that example, so the label
            // must be placed first.
            panel1.Location = new Point(PageState.Location.X + PageState.Width, panel1.Location.Y);
        }
        /// <summary>
        /// 计算相关属性值
        /// </summary>
        public void MakePager()
        {
            // With zero records TotalPage and CurrentPage are reset to 0.
            if (TotalRecord > 0)
            {
                // Ceiling division: 25 records with PageSize 10 give quotient 2 and remainder 5,
                // so TotalPage is 3, while 20 records give exactly 2.
                int remainder = TotalRecord % PageSize;
                int quotient = TotalRecord / PageSize;
                if (remainder == 0) TotalPage = quotient;
                else TotalPage = quotient + 1;
                // A fresh bar starts at page 0, so the first call with data moves it to page 1; a
                // page beyond the new TotalPage moves back to the last page.
                if (CurrentPage == 0) CurrentPage = 1;
                if (CurrentPage > TotalPage) CurrentPage = TotalPage;
                // PageState sizes itself to this text, so its width changes here, and the
                // centering below must run after the text is set.
                PageState.Text = "共" + TotalRecord.ToString() + "条记录 第 " + CurrentPage.ToString() + " 页/共 " + TotalPage.ToString() + " 页";
            }
            else
            {
                TotalPage = 0;
                CurrentPage = 0;
                PageState.Text = "共0条记录 第0页/共0页";
            }
            //PageState/panel1位置居中
            PageState.Location = new Point((this.Width - PageState.Width - panel1.Width) / 2, PageState.Location.Y);
            panel1.Location = new Point(PageState.Location.X + PageState.Width, panel1.Location.Y);
        }
        #region 属性
        /// <summary>
        /// These setters only store the value; none recalculates pages or refreshes the label, so
        /// call MakePager after changing TotalRecord or PageSize.
        /// </summary>
        public int TotalRecord
        {
            get { return totalrecord; }
            set
            {
                totalrecord = value;
            }
        }

        public int PageSize
        {
            get { return pagesize; }
            set { pagesize = value; }
        }

        public int TotalPage
        {
            get { return totalpage; }
            set { totalpage = value; }
        }

        public int CurrentPage
        {
            get { return currentpage; }
            set { currentpage = value; }
        }


        #endregion
        /// <summary>
        /// 首页    
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirstPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // There is no check against the current page or TotalPage, so the event fires even
            // when page 1 is already shown.
            CurrentPage = 1;
            this.OnShowDataGridView();
            // The label is rewritten after the event, and it is not re-centered here; only
            // MakePager and Load do that.
            PageState.Text = "共" + TotalRecord.ToString() + "条记录 第 " + CurrentPage.ToString() + " 页/共 " + TotalPage.ToString() + " 页";
        }
        /// <summary>
        /// 尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LastPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no records TotalPage is 0, so this sets CurrentPage to 0 and still raises the
            // event.
            CurrentPage = TotalPage;
            OnShowDataGridView();
            PageState.Text = "共" + TotalRecord.ToString() + "条记录 第 " + CurrentPage.ToString() + " 页/共 " + TotalPage.ToString() + " 页";
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // On page 1, or on page 0 with no records, nothing happens: no event and no label
            // change.
            if (CurrentPage > 1)
            {
                CurrentPage--;
                OnShowDataGridView();
                PageState.Text = "共" + TotalRecord.ToString() + "条记录 第 " + CurrentPage.ToString() + " 页/共 " + TotalPage.ToString() + " 页";
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Stops at TotalPage; with zero pages CurrentPage 0 is not below 0, so nothing
            // happens.
            if (CurrentPage < TotalPage)
            {
                CurrentPage++;
                OnShowDataGridView();
                PageState.Text = "共" + TotalRecord.ToString() + "条记录 第 " + CurrentPage.ToString() + " 页/共 " + TotalPage.ToString() + " 页";
            }
        }
        /// <summary>
        /// 跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JumpPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int jumppage;
            try
            {
                // int.Parse throws on empty, non-numeric or out-of-range text, and the catch
                // returns quietly with the text box left as typed.
                jumppage = int.Parse(PageText.Text);
            }
            catch
            {
                return;
            }
            // Only pages 1..TotalPage are accepted. With 3 pages, typing 5 while on page 2 resets
            // the box to "2" and raises no event.
            if (jumppage > 0 && jumppage <= TotalPage)
            {

                CurrentPage = jumppage;
                OnShowDataGridView();
                PageState.Text = "共" + TotalRecord.ToString() + "条记录 第 " + CurrentPage.ToString() + " 页/共 " + TotalPage.ToString() + " 页";
            }
            else
            {
                PageText.Text = CurrentPage.ToString();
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
    }
}
