/*
 * Renders a grouped bar chart into a new Bitmap that the caller owns. Each row of DataContent is
 * one group of bars, labelled by XContent. Each column is one series, drawn in ZhuBkColor[column]
 * and named in the legend by DataComment. MakeChart first sizes the plot from the data's shape,
 * then draws in this order: frame, title, grid, Y scale, X labels, bars with their values, and the
 * legend.
 */
using System.Drawing;

namespace BrameTro
{
    public class MyChart
    {
        /// <summary>
        /// Indexed by series (column of DataContent) for bars, and by legend position for
        /// DataComment, so it needs at least ColCount entries and at least DataComment.Length
        /// entries.
        /// </summary>
        public Color[] ZhuBkColor;
        public int WaiKuangWidth = 600;
        public int WaiKuangHeight = 400;
        public Color WaiKuangBkColor = Color.White;
        public Color WaiKuangBorderColor = Color.Black;
        public int ZhuWidth = 20;
        public Font ZhuFont = new Font("宋体", 9, FontStyle.Bold);
        /// <summary>
        /// Overwritten by MakeChart from the data's shape, so a value set beforehand has no effect.
        /// </summary>
        public int ZhuPanelWidth = 200;
        public int ZhuPanelHeight = 250;
        public Color ZhuPanelBkColor = Color.White;
        public string Topic = "";
        public Font TopicFont = new Font("宋体", 16, FontStyle.Bold);
        public Color TopicForeColor = Color.Black;
        public Color GridLineColor = Color.Gray;
        public Font ZuoBiaoFont = new Font("宋体", 9);
        public Color ZuoBiaoForeColor = Color.Black;
        public string[] XContent = null;
        public double[,] DataContent = null;
        public string[] DataComment = null;

        /// <summary>
        /// Pixel gap between horizontal grid lines; one gap stands for OnePoint data units on the Y
        /// scale.
        /// </summary>
        public int YPointStep = 30;

        public MyChart(string topic, string[] xContent, double[,] dataContent, string[] dataComment, Color[] zhuBkColor)
        {
            Topic = topic;
            XContent = xContent;
            DataContent = dataContent;
            DataComment = dataComment;
            ZhuBkColor = zhuBkColor;
        }
        public Bitmap MakeChart()
        {
            int ZhuCount = DataContent.GetLength(0);
            int ColCount = DataContent.GetLength(1);
            // Each group gets one empty bar-width before and after its bars; e.g. 3 rows × 2
            // columns gives XStep = 20×4 = 80, a plot 240 wide and a frame 440 wide.
            int XStep = ZhuWidth * (ColCount + 2);
            ZhuPanelWidth = XStep * ZhuCount;
            WaiKuangWidth = ZhuPanelWidth + 200;

            // The extra 4 pixels leave room for the 1-pixel border drawn at offset 1 with the full
            // frame size.
            Bitmap image = new Bitmap(WaiKuangWidth + 4, WaiKuangHeight + 4);
            Graphics g = Graphics.FromImage(image);
            g.FillRectangle(new SolidBrush(WaiKuangBkColor), 3, 3, WaiKuangWidth - 4, WaiKuangHeight - 4);
            g.DrawRectangle(new Pen(WaiKuangBorderColor, 1), 1, 1, WaiKuangWidth, WaiKuangHeight);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.NoWrap;

            StringFormat sfXZuoBiao = new StringFormat();
            sfXZuoBiao.Alignment = StringAlignment.Center;
            sfXZuoBiao.LineAlignment = StringAlignment.Center;

            StringFormat sfYZuoBiao = new StringFormat();
            sfYZuoBiao.Alignment = StringAlignment.Far;
            sfYZuoBiao.LineAlignment = StringAlignment.Center;

            StringFormat sfComment = new StringFormat();
            sfComment.Alignment = StringAlignment.Center;
            sfComment.LineAlignment = StringAlignment.Near;
            sfComment.FormatFlags = StringFormatFlags.NoWrap;

            g.DrawString(Topic, TopicFont, new SolidBrush(TopicForeColor), new Rectangle(1, 1, WaiKuangWidth, 80), sf);
            int ZhuPanelX = 80;
            int ZhuPanelY = 80;

            int YPointCount = 0;
            g.DrawLine(new Pen(GridLineColor, 1), ZhuPanelX, ZhuPanelY, ZhuPanelX, ZhuPanelY + ZhuPanelHeight);
            g.DrawLine(new Pen(GridLineColor, 1), ZhuPanelX, ZhuPanelY + ZhuPanelHeight, ZhuPanelX + ZhuPanelWidth, ZhuPanelY + ZhuPanelHeight);
            // With height 250 and step 30, lines fall at y = 300, 270, … 90 (stopping above y =
            // 80), so YPointCount = 8.
            for (int y = ZhuPanelY + ZhuPanelHeight - YPointStep; y > ZhuPanelY; y -= YPointStep)
            {
                g.DrawLine(new Pen(GridLineColor, 1), ZhuPanelX, y, ZhuPanelX + ZhuPanelWidth, y);
                YPointCount++;
            }
            // Draws ZhuCount + 1 vertical lines, one at each group boundary.
            for (int x = ZhuPanelX; x <= ZhuPanelX + ZhuPanelWidth; x += XStep)
            {
                g.DrawLine(new Pen(GridLineColor, 1), x, ZhuPanelY, x, ZhuPanelY + ZhuPanelHeight);
            }
            // Starting at 0 means negative values never raise the maximum; if every value is ≤ 0,
            // OnePoint falls through to 1.
            double maxValue = 0;
            for (int x = 0; x < DataContent.GetLength(0); x++)
            {
                for (int y = 0; y < DataContent.GetLength(1); y++)
                {
                    if (maxValue < DataContent[x, y])
                        maxValue = DataContent[x, y];
                }
            }
            //一格代表多少
            int OnePoint = 0;
            // Rounds the units per grid step up so the top labels cover the maximum; e.g. max 50
            // with 8 lines gives 50/7 = 7.14, so OnePoint = 8.
            double OnePoint1 = maxValue / (YPointCount - 1);
            OnePoint = (int)OnePoint1;
            if (OnePoint < OnePoint1) OnePoint++;
            if (OnePoint == 0) OnePoint = 1;
            //Y轴坐标
            int YZuoBiao = OnePoint;
            // Labels climb in multiples of OnePoint, one per grid line; e.g. 8, 16, … 64.
            for (int y = ZhuPanelY + ZhuPanelHeight - YPointStep; y > ZhuPanelY; YZuoBiao += OnePoint, y -= YPointStep)
            {
                g.DrawString(YZuoBiao.ToString(), ZuoBiaoFont, new SolidBrush(ZuoBiaoForeColor), new Rectangle(ZhuPanelX - 100, y - 10, 95, 20), sfYZuoBiao);
            }
            for (int x = 0; x < XContent.Length; x++)
            {
                int tempX = ZhuPanelX + x * XStep;
                int tempY = ZhuPanelY + ZhuPanelHeight;
                g.DrawString(XContent[x], ZuoBiaoFont, new SolidBrush(ZuoBiaoForeColor), new Rectangle(tempX, tempY, XStep, 30), sfXZuoBiao);
            }
            for (int x = 0; x < DataContent.GetLength(0); x++)
            {
                for (int y = 0; y < DataContent.GetLength(1); y++)
                {
                    // Offsets bar y of group x by (y + 1) bar-widths into its XStep-wide slot,
                    // leaving the first bar-width empty.
                    int tempX = ZhuPanelX + ZhuWidth * (y + 1) + x * XStep;
                    // Bar height is value/OnePoint grid steps; e.g. 50/8 × 30 = 187 pixels after
                    // truncation, measured up from the baseline.
                    int tempY = ZhuPanelY + ZhuPanelHeight - (int)(DataContent[x, y] / OnePoint * YPointStep);
                    g.FillRectangle(new SolidBrush(ZhuBkColor[y]), tempX, tempY, ZhuWidth, (int)(DataContent[x, y] / OnePoint * YPointStep));
                    // Value text goes in a 10-pixel strip just above the bar top, widened by 10
                    // pixels so it is not clipped to the bar width.
                    g.DrawString(DataContent[x, y].ToString(), ZhuFont, new SolidBrush(ZhuBkColor[y]), new Rectangle(tempX - 6, tempY - 10, ZhuWidth + 10, 10), sf);
                }
            }
            // Legend rows sit 20 pixels right of the plot, starting 20 pixels below its top and 20
            // pixels apart, each a colour swatch followed by its text.
            for (int i = 0; i < DataComment.Length; i++)
            {
                int tempX = ZhuPanelX + ZhuPanelWidth + 20;
                int tempY = ZhuPanelY + 20 + i * 20;
                g.FillRectangle(new SolidBrush(ZhuBkColor[i]), tempX, tempY, 20, 10);
                g.DrawString(DataComment[i], ZuoBiaoFont, new SolidBrush(ZhuBkColor[i]), new Rectangle(tempX + 22, tempY, 80, 20));
            }

            return image;
        }
    }
}
