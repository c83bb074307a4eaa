/*
 * Adds a filtered suggestion list to a combo box. As the user types, a separate ListBox is placed
 * just under the control and filled with every item whose text contains the typed text.
 * TextChanged rebuilds and shows that list, and KeyDown forwards the navigation keys and Enter to
 * it. A click or Enter copies the chosen entry back into the combo's text and selection. Opening
 * the native drop-down, changing the selection or leaving the control hides the list, and the
 * m_Init flag keeps text changes from opening it until the first key press.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace InsuBrameTrorance
{
    public class AutoComboBox : System.Windows.Forms.ComboBox
    {

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.ListBox lbMain;
        /// <summary>
        /// Stays true until the first KeyDown, so text set in code before the user types, for
        /// example while a form loads, never opens the suggestion list.
        /// </summary>
        private bool m_Init = true;

        public AutoComboBox()
        {
            // The list is created here but gets no parent until TextChanged first runs, which
            // places it in the same container as the combo box.
            lbMain = new ListBox();
            InitializeComponent();
            lbMain.Click += new EventHandler(lbMain_Click);
            lbMain.KeyDown += new KeyEventHandler(lbMain_KeyDown);
            lbMain.Visible = false;
            FormatListBox(lbMain);
        }
        //获取与输入值相关的新列表
        private ArrayList GetFillList(string strValue)
        {
            // Matching is a case-sensitive ordinal substring test on each item's ToString(): with
            // items "Beijing" and "Jing", typing "jing" returns only "Beijing". Results keep the
            // order of Items, and duplicates are kept.
            ArrayList aryRet = new ArrayList();

            int iCount = this.Items.Count;
            int len = strValue.Length;
            for (int i = 0; i < iCount; i++)
            {
                string sItem = this.Items[i].ToString();
                // An item shorter than the typed text cannot contain it, so the Contains call is
                // skipped.
                if (sItem.Length < len)
                    continue;
                if (sItem.Contains(strValue))
                    aryRet.Add(sItem);
            }
            return aryRet;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组建生成代码

        private void InitializeComponent()
        {
            //
            // AutoComboBox
            //
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AutoComboBox_KeyDown);
            this.DropDown += new System.EventHandler(this.AutoComboBox_DropDown);
            this.TextChanged += new System.EventHandler(this.AutoComboBox_TextChanged);
            this.SelectedIndexChanged += new System.EventHandler(this.AutoComboBox_SelectedIndexChanged);
            this.Leave += new System.EventHandler(this.AutoComboBox_Leave);

        }
        #endregion
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        //选中列表中的一条记录
        private void lbMain_Click(object sender, EventArgs e)
        {
            if (lbMain.SelectedItems.Count == 0)
                return;
            string sValue = lbMain.SelectedItem.ToString();

            // Setting Text raises TextChanged, which refills and shows the list again, so the hide
            // at the end must stay after this assignment or the list would reappear.
            this.Text = sValue;
            int index = FindStringExact(this.Text);
            if (index != -1)
                this.SelectedIndex = index;
            lbMain.Visible = false;
        }

        //输入字符发生改变
        private void AutoComboBox_TextChanged(object sender, EventArgs e)
        {
            if (m_Init) return;
            // Clearing the text hides the list instead of showing every item.
            if (this.Text == "")
            {
                lbMain.Visible = false;
                return;
            }
            lbMain.Width = this.Width;
            // Top and Left of the combo are relative to its parent, so the list must share that
            // parent to line up; it sits one pixel below the control and takes its width.
            lbMain.Parent = this.Parent;
            lbMain.Top = this.Top + this.Height + 1;
            lbMain.Left = this.Left;
            lbMain.BringToFront();

            ArrayList ary = GetFillList(this.Text);

            lbMain.Items.Clear();
            lbMain.Items.AddRange(ary.ToArray());
            if (lbMain.Items.Count > 0)
                lbMain.SelectedIndex = 0;

            // The height is 16 pixels per entry, clamped to 100..200. Three matches give 48, which
            // is raised to 100; twenty give 320, which is cut to 200. An empty result still shows
            // a 100-pixel empty list.
            int iHeight = lbMain.Items.Count * 16;
            if (iHeight > 200)
                iHeight = 200;
            if (iHeight < 100)
                iHeight = 100;
            lbMain.Height = iHeight;
            if (!lbMain.Visible)
                lbMain.Visible = true;

        }

        private void AutoComboBox_Leave(object sender, System.EventArgs e)
        {
            // Clicking the list moves focus to it and raises Leave on the combo; skipping the hide
            // then lets the click reach lbMain_Click.
            if (!lbMain.Focused)
                lbMain.Visible = false;
        }

        //下拉菜单被显示
        private void AutoComboBox_DropDown(object sender, EventArgs e)
        {
            // The native drop-down and the suggestion list are not shown together; opening the
            // drop-down hides the suggestions.
            lbMain.Visible = false;
        }

        //将按键事件传递给自定义的列表
        private void AutoComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbMain.Visible)
            {
                // Navigation keys go to the suggestion list and are marked handled, so the combo
                // does not also move its own selection.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                     e.KeyCode == Keys.Left || e.KeyCode == Keys.Right ||
                    e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                {
                    lbMain_KeyDown(lbMain, e);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // Enter accepts the highlighted suggestion the same way a mouse click does.
                    lbMain_Click(lbMain, e);
                    e.Handled = true;
                }
            }

            // Cleared after the first key even when the list is hidden, so later TextChanged
            // events can open the list.
            m_Init = false;
        }

        private void lbMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left
                || e.KeyCode == Keys.Prior)
            {
                // Page keys move by a single entry, like the arrows. The index stops at the first
                // and last entry, and with no entries SelectedIndex is -1, so neither branch moves
                // it.
                if (lbMain.SelectedIndex > 0)
                    lbMain.SelectedIndex = lbMain.SelectedIndex - 1;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right
                || e.KeyCode == Keys.Next)
            {
                if (lbMain.SelectedIndex < lbMain.Items.Count - 1)
                    lbMain.SelectedIndex = lbMain.SelectedIndex + 1;
            }

        }

        //选中项改变
        private void AutoComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A selection made through the native list or by lbMain_Click closes the suggestion
            // list.
            lbMain.Visible = false;
        }
        //格式化自定义的ListBox
        public void FormatListBox(ListBox listbox)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;

            listbox.Height = 15;
            listbox.ItemHeight = 15;

            // OwnerDrawFixed gives every row the 15-pixel ItemHeight and sends drawing to the
            // DrawItem handler below.
            listbox.DrawMode = DrawMode.OwnerDrawFixed;

            listbox.DrawItem += delegate(object sender, DrawItemEventArgs e)
            {
                // DrawItem can be raised with index -1 when the list has no items, and there is
                // nothing to draw then.
                if (e.Index < 0)
                {
                    return;
                }

                e.DrawBackground();

                e.DrawFocusRectangle();

                // The text is drawn left-aligned and vertically centered in a 15-pixel band one
                // pixel below the row top, limited to the combo box's width.
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(listbox.Items[e.Index].ToString(), e.Font,
                        brush,
                    new Rectangle(e.Bounds.X, e.Bounds.Y + 1
                     , this.Width, 15), sf);
            };
        }

    }
}
