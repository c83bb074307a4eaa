/*
 * ComboBox meant to hold ListItem objects. GetValue and SetValue translate between the selected
 * item and its Value, and OnDrawItem paints each item's ToString text. A static extension turns on
 * DataGridView's protected DoubleBuffered property through reflection.
 */
using System.Reflection;
using System.Windows.Forms;

namespace BrameTro
{
    /// <summary>
    /// 存放ListItem的下拉框，自绘各项文字
    /// </summary>
    public class MyComboBox : ComboBox
    {
        /// <summary>
        /// 选中项的Value，未选中时为""
        /// </summary>
        public string GetValue()
        {
            ListItem item = SelectedItem as ListItem;
            return item == null ? "" : item.Value;
        }

        /// <summary>
        /// 选中Value为value的项
        /// </summary>
        public void SetValue(string value)
        {
            // foreach casts every item to ListItem, so any other item type throws
            // InvalidCastException. When no Value matches, the selection stays unchanged.
            foreach (ListItem item in Items)
            {
                if (item.Value == value)
                {
                    SelectedItem = item;
                    return;
                }
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when the empty edit area is drawn, so only the background and focus
            // rectangle appear.
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public static class ControlExtensions
    {
        /// <summary>
        /// 打开或关闭DataGridView的双缓冲
        /// </summary>
        public static void DoubleBuffered(this DataGridView dgv, bool setting)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, setting, null);
        }
    }
}
