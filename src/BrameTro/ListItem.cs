/*
 * Pairs a stored Value with display Text for list controls; ToString returns Text, so a list shows
 * Text while code reads Value.
 */
namespace BrameTro
{
    /// <summary>
    /// 下拉列表项：Value为值，Text为显示文字
    /// </summary>
    public class ListItem
    {
        public ListItem(string value, string text)
        {
            Value = value;
            Text = text;
        }

        public string Value { get; set; }
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
