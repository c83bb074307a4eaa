/*
 * Draws a multi-series line chart into a new bitmap with GDI+. The constructor stores the title, X
 * labels, data, legend texts and colours. MakeLineChart then sizes the drawing from the data,
 * paints the frame, title, grid, axis labels, one polyline per series and a legend, and returns
 * the bitmap. DataContent is indexed [x position, series], so its first dimension sets the chart
 * width and its second sets the number of lines. Each call overwrites LinePanelWidth and
 * WaiKuangWidth, and LineColor needs an entry for every series and every legend text.
 */
using System.Drawing;

namespace BrameTro
{
    //这是一个折线图的类


    public class MyLineChart
    {
        public Color[] LineColor;                       //1 线条颜色
        //  外框信息
        public int WaiKuangWidth = 600;                     // 呈现折线的图表的总宽度
        public int WaiKuangHeight = 400;                    // 呈现折线的图表的总高度
        public Color WaiKuangBkColor = Color.White;           // 呈现折线的图表的背景颜色
        public Color WaiKuangBorderColor = Color.Black;     //呈现折线的图表的边框颜色 



        //  线条信息
        public int LineWidth = 1;                           // 折线的宽度

        public Font LineFont = new Font("宋体", 9, FontStyle.Bold);

        //  折线区域信息
        public int LinePanelWidth = 200;                    // 折线区域的宽度
        /// <summary>
        /// With the 30-pixel row height, the default of 250 gives eight horizontal grid lines, and
        /// that count sets the Y scale.
        /// </summary>
        public int LinePanelHeight = 250;                   // 折线区域的高度
        public Color LinePanelBkColor = Color.White;          // 折线区域的背景颜色

        //  主题信息
        public string Topic = "";                             // 主题
        public Font TopicFont = new Font("宋体", 16, FontStyle.Bold);   // 主题的字体
        public Color TopicForeColor = Color.Black;            // 主题字体的颜色

        //  网格信息
        public Color GridLineColor = Color.Gray;              // 网格线的颜色

        //  坐标信息
        public Font ZuoBiaoFont = new Font("宋体", 9);      // 坐标文字字体
        public Color ZuoBiaoForeColor = Color.Black;          // 坐标文字颜色
        public string[] XContent = null;                    // X坐标轴的内容数组
        /// <summary>
        /// Also the spacing between data points, so the plot width is this value times the number
        /// of X positions.
        /// </summary>
        public int XGroupWidth = 50;                        // X坐标轴一个内容所占的宽度

        //  数据信息
        public double[,] DataContent = null;                // 数据
        /// <summary>
        /// One legend entry per element, coloured with the LineColor entry at the same index.
        /// </summary>
        public string[] DataComment = null;                 // 数据注释：用于呈现各折线的图示及注释
        //  特征点信息
        public bool IsDrawPoint = false;                    // 是否绘制特征点

        // 用于生成折线图的获取数据的构造函数，需要传入主题、X坐标内容、数据、数据注释
        public MyLineChart(string topic, string[] xContent, double[,] dataContent, string[] dataComment, Color[] lineColor)
        {
            Topic = topic;
            XContent = xContent;
            DataContent = dataContent;
            DataComment = dataComment;
            LineColor = lineColor;
        }

        //获取折线图位图
        public Bitmap MakeLineChart()
        {
            int m = DataContent.GetLength(0);  //1 X 坐标个数
            int n = DataContent.GetLength(1);  //1  数据对应的 Y　的数量

            //　根据数据内容，确定折线区域和外框信息
            LinePanelWidth = XGroupWidth * m;
            // Adds 200 pixels for the 80-pixel left margin and the legend. For example, 6 X
            // positions at 50 pixels give a 300-pixel plot and a 500-pixel frame.
            WaiKuangWidth = LinePanelWidth + 200;

            //　创建图形对象
            Bitmap bm = new Bitmap(WaiKuangWidth + 4, WaiKuangHeight + 4);
            Graphics gr = Graphics.FromImage(bm);

            //　在通过构造函数传入的背景色生成的一个画刷，作为外框背景颜色
            gr.FillRectangle(new SolidBrush(WaiKuangBkColor), 3, 3, WaiKuangWidth - 4, WaiKuangHeight - 4);
            // The 2-pixel border is drawn from (1,1) over the full frame size, which is why the
            // bitmap is 4 pixels larger in each direction.
            gr.DrawRectangle(new Pen(WaiKuangBorderColor, 2), 1, 1, WaiKuangWidth, WaiKuangHeight);


            //　居中表格格式
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;

            //　居中对齐表格格式
            StringFormat format1 = new StringFormat();
            format1.Alignment = StringAlignment.Center;
            format1.LineAlignment = StringAlignment.Center;

            //　右对齐表格格式
            StringFormat format2 = new StringFormat();
            format2.Alignment = StringAlignment.Far;
            format2.LineAlignment = StringAlignment.Center;

            //　上对齐表格格式
            StringFormat format3 = new StringFormat();
            format3.Alignment = StringAlignment.Center;
            format3.LineAlignment = StringAlignment.Near;
            format3.FormatFlags = StringFormatFlags.NoWrap;

            //　绘制主题
            gr.DrawString(Topic, TopicFont, new SolidBrush(TopicForeColor), new Rectangle(1, 1, WaiKuangWidth, 80), format);

            // Plot origin: an 80-pixel left margin and an 80-pixel title band; each horizontal
            // grid row is 30 pixels tall.
            const int leftwith1 = 80;
            const int topheight = 80;
            int gridline = 0;
            const int highPerColum = 30;

            //　绘制Y坐标轴
            gr.DrawLine(new Pen(GridLineColor, 2), leftwith1, topheight, leftwith1, topheight + LinePanelHeight);
            //　绘制X坐标轴
            gr.DrawLine(new Pen(GridLineColor, 2), leftwith1, topheight + LinePanelHeight, leftwith1 + LinePanelWidth, topheight + LinePanelHeight);

            //　绘制横坐标网格线及确定网格线数量
            for (int y = topheight + LinePanelHeight - highPerColum; y > topheight; y -= highPerColum)
            {
                // Lines step upward from 30 pixels above the X axis while they stay below the top
                // edge. With the defaults y is 300, 270, ..., 90, so gridline ends at 8.
                gr.DrawLine(new Pen(GridLineColor, 1), leftwith1, y, leftwith1 + LinePanelWidth, y);
                gridline += 1;
            }

            //　绘制纵坐标网格线
            for (int x = leftwith1; x <= leftwith1 + LinePanelWidth; x += XGroupWidth)
            {
                // One line per group from the Y axis to the right edge, giving m + 1 lines for m X
                // positions.
                gr.DrawLine(new Pen(GridLineColor, 1), x, topheight, x, (topheight + LinePanelHeight));
            }

            //　从数据集中获取最大的数据
            double PerColumValues = 0;

            // The maximum starts at 0, so data with no positive value yields a maximum of 0.
            for (int i = 0; i < DataContent.GetLength(0); i++)
            {
                for (int j = 0; j < DataContent.GetLength(1); j++)
                {
                    if (PerColumValues < DataContent[i, j]) PerColumValues = DataContent[i, j];
                }

            }
            int ii = 0;
            // The Y unit is the maximum spread over gridline - 1 rows, rounded up and at least 1,
            // so the largest value lands at or below the second-highest grid line. Example: a
            // maximum of 100 over 7 rows is 14.29, rounded up to 15; the labels read 15 to 120,
            // and 100 plots 200 pixels above the axis.
            double a = PerColumValues / (gridline - 1);
            ii = (int)a;
            if (ii < a) ii += 1;
            if (ii == 0) ii = 1;        //Y 轴的单位 的值 如果 是 零 则设定为1



            //  绘制纵坐标值
            for (int i = ii, j = topheight + LinePanelHeight - highPerColum; j > topheight; i += ii, j -= highPerColum)
            {
                // Each label is right-aligned in a 95-pixel box ending 5 pixels left of the Y axis
                // and centred on its grid line, counting up by the unit.
                gr.DrawString(i.ToString(), ZuoBiaoFont, new SolidBrush(ZuoBiaoForeColor), new Rectangle(leftwith1 - 100, j - 10, 95, 20), format2);
            }


            //　绘制横坐标值
            int xx; int yy;
            for (int i = 0; i < XContent.Length; i++)
            {
                // Subtracting half a group centres the label box on x = 80 + i × XGroupWidth, the
                // position of point i. For i = 0 the box spans 55 to 105. The loop follows
                // XContent's own length.
                xx = leftwith1 + (int)((i - 0.5) * XGroupWidth);
                yy = topheight + LinePanelHeight;
                gr.DrawString(XContent[i], ZuoBiaoFont, new SolidBrush(ZuoBiaoForeColor), new Rectangle(xx, yy, XGroupWidth, 30), format1);
            }

            //　绘制折线
            int p; //1  Y 坐标轴点的数量
            for (int i = 0; i < DataContent.GetLength(1); i++)
            {
                p = DataContent.GetLength(0);
                Point[] pp = new Point[p];
                for (int j = 0; j < DataContent.GetLength(0); j++)
                {
                    pp[j].X = j * XGroupWidth + leftwith1;
                    // Each value is divided by the Y unit, scaled to 30-pixel rows and measured up
                    // from the X axis, and (int) truncates the offset. Points start on the Y axis,
                    // so the last one sits one group left of the right edge.
                    pp[j].Y = topheight + LinePanelHeight - (int)(DataContent[j, i] / ii * highPerColum);

                    // The first value's label starts at its point so that it clears the Y axis,
                    // while the others are shifted 10 pixels left. Every label sits 12 pixels
                    // above its point.
                    if (j == 0) gr.DrawString(DataContent[j, i].ToString(), LineFont, new SolidBrush(LineColor[i]), new Rectangle(pp[j].X, pp[j].Y - 12, 30, 10));
                    else gr.DrawString(DataContent[j, i].ToString(), LineFont, new SolidBrush(LineColor[i]), new Rectangle(pp[j].X - 10, pp[j].Y - 12, 30, 10));

                    if (IsDrawPoint)
                    {
                        gr.FillEllipse(new SolidBrush(LineColor[i]), pp[j].X - 3, pp[j].Y - 3, 6, 6);
                    }
                }
                // Drawn after the labels and markers, so the line lies on top of them.
                gr.DrawLines(new Pen(LineColor[i], LineWidth), pp);
            }

            //　绘制数据注释
            int x1; int y1;
            for (int i = 0; i < DataComment.Length; i++)
            {
                x1 = leftwith1 + LinePanelWidth + 20;
                // Legend rows start 20 pixels below the plot top and are 20 pixels apart; each row
                // is a 20 × 10 swatch followed by its text.
                y1 = topheight + 20 + i * (highPerColum - 10);
                gr.FillRectangle(new SolidBrush(LineColor[i]), x1, y1, 20, 10);
                gr.DrawString(DataComment[i], ZuoBiaoFont, new SolidBrush(LineColor[i]), new Rectangle(x1 + 22, y1, 80, 20));
            }

            return bm;
        }
    }
}
