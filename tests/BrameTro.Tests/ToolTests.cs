/*
 * Exercises the shared tools outside the screens. It covers MyExcel writing, merging, formatting
 * and adding sheets through Excel interop, and the bar and line chart bitmaps checked pixel by
 * pixel. It also covers PageBar's page counting and event raising, and AutoComboBox's suggestion
 * list. Each test builds its object directly and drives private handlers through Ui.Call.
 */
using System.Drawing;
using System.Windows.Forms;
using InsuBrameTrorance;
using Microsoft.Office.Interop.Excel;
using OldCar_NoReg;
using Xunit;

namespace BrameTro.Tests
{
    public class MyExcelTests
    {
        [Fact]
        public void WritesMergesFormatsAndReadsCells()
        {
            MyExcel excel = new MyExcel("销售");
            excel.SetCell(1, 1, "合计");
            excel.SetCell(1, 2, "x");
            // Merging keeps only the upper-left value, so cell (1,2) reads back empty afterwards.
            Range merged = excel.Merge(1, 1, 1, 3);
            Assert.True(merged.MergeCells);
            Assert.Equal("合计", excel.GetCell(1, 1));
            Assert.Equal("", excel.GetCell(1, 2));

            excel.SetCellFormula(2, 1, "=SUM(A3:A4)");
            // The formula is read back from xSt, the sheet that MyExcel writes to.
            Assert.Equal("=SUM(A3:A4)", ((Range)excel.xSt.Cells[2, 1]).Formula);

            Range range = excel.GetRange(3, 1, 4, 2);
            excel.SetFont(range, true, Color.Red, 12, "宋体");
            excel.SetBorder(range);
            // A new Range over the same cells also shows bold, so the font was set on the cells
            // themselves and not only on the range object.
            Assert.Equal(true, excel.GetRange(3, 1, 4, 2).Font.Bold);
            Assert.Equal(ColorTranslator.ToOle(Color.Red), range.Font.Color);
            Assert.Equal(XlBorderWeight.xlMedium, range.Borders[XlBordersIndex.xlEdgeTop].Weight);
            excel.SetCell(range, "备注");
            Assert.Equal("备注", excel.GetCell(3, 1));
            excel.Displose();
            Assert.Null(excel.exc);
        }

        [Fact]
        public void AddsNamedSheetsBeforeTheActiveOneOrAfterAGivenOne()
        {
            MyExcel excel = new MyExcel("销售");
            // The new sheet goes in front of the active 销售 sheet, taking index 1 and pushing 销售 to
            // 2.
            _Worksheet first = excel.AddSheet("汇总");
            Assert.Equal("汇总", first.Name);
            Assert.Equal(1, first.Index);
            Assert.Equal(2, excel.xSt.Index);
            // Adding after a given sheet puts the new one at index 2 and moves 销售 to 3.
            _Worksheet after = excel.AddSheet(first);
            Assert.Equal(2, after.Index);
            Assert.Equal(3, excel.xSt.Index);
            // xSt stays on 销售 after both additions, so cells are still written there.
            excel.SetCell(1, 1, "a");
            Assert.Equal("销售", excel.xSt.Name);
            Assert.Equal("a", excel.GetCell(1, 1));
            Assert.Equal("a", excel.GetRange(1, 1, 2, 2).Text);
            Assert.True(excel.Merge(1, 1, 1, 2).MergeCells);
        }
    }

    public class ChartTests
    {
        static bool Near(Bitmap b, int x, int y, Color c)
        {
            // Checks the 3×3 block around (x, y), so a line drawn one pixel off still matches. The
            // point needs a one-pixel margin from every edge.
            for (int dx = -1; dx <= 1; dx++)
                for (int dy = -1; dy <= 1; dy++)
                    if (b.GetPixel(x + dx, y + dy).ToArgb() == c.ToArgb()) return true;
            return false;
        }

        [Fact]
        public void BarChartWidthFollowsTheCountsAndBarsTheirValues()
        {
            double[,] data = { { 100, 50 }, { 30, 20 }, { 10, 5 } };
            MyChart chart = new MyChart("销量", new[] { "一月", "二月", "三月" }, data, new[] { "甲", "乙" }, new[] { Color.Red, Color.Blue });
            Bitmap b = chart.MakeChart();
            // 3 groups of 2 series: 20 x 4 x 3 + 200 + 4.
            Assert.Equal(444, b.Width);
            // Scale 15 per 30 px: 100 is 200 px high from the base line at 330, 50 is 100 px.
            Assert.Equal(Color.Red.ToArgb(), b.GetPixel(110, 135).ToArgb());
            // The red bar's top is at 330 − 200 = 130, so y 100 lies above it. The blue bar's top
            // is at 230, which is above y 235 and below y 200.
            Assert.NotEqual(Color.Red.ToArgb(), b.GetPixel(110, 100).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(130, 235).ToArgb());
            Assert.NotEqual(Color.Blue.ToArgb(), b.GetPixel(130, 200).ToArgb());
        }

        [Fact]
        public void LineChartWidthFollowsThePointsAndTheLineGoesThroughThem()
        {
            double[,] data = { { 10 }, { 40 }, { 70 } };
            MyLineChart chart = new MyLineChart("销量", new[] { "一月", "二月", "三月" }, data, new[] { "甲" }, new[] { Color.Red });
            Bitmap b = chart.MakeLineChart();
            // 3 points × 50 + 204 = 354 px wide.
            Assert.Equal(3 * 50 + 204, b.Width);
            // Scale 10 per 30 px: points at (80,300), (130,210), (180,120).
            Assert.True(Near(b, 105, 255, Color.Red));
            Assert.True(Near(b, 155, 165, Color.Red));
            Assert.False(Near(b, 105, 200, Color.Red));
        }
    }

    public class PageBarTests
    {
        [Fact]
        public void CountsPagesAndMovesBetweenThem()
        {
            PageBar bar = new PageBar();
            int raised = 0;
            bar.ShowDataGridView += () => raised++;
            // 25 records make 3 pages, and MakePager starts on page 1.
            bar.TotalRecord = 25;
            bar.MakePager();
            Assert.Equal(3, bar.TotalPage);
            Assert.Equal(1, bar.CurrentPage);
            Assert.Equal("共25条记录 第 1 页/共 3 页", Ui.Field<Label>(bar, "PageState").Text);

            // Moving back from page 1 is refused without raising ShowDataGridView. Next, last, a
            // refused next on page 3, and then back raise it 3 times in all.
            Ui.Call(bar, "PrePage_LinkClicked", null, null);
            Assert.Equal(0, raised);
            Ui.Call(bar, "NextPage_LinkClicked", null, null);
            Assert.Equal(2, bar.CurrentPage);
            Ui.Call(bar, "LastPage_LinkClicked", null, null);
            Assert.Equal(3, bar.CurrentPage);
            Ui.Call(bar, "NextPage_LinkClicked", null, null);
            Ui.Call(bar, "PrePage_LinkClicked", null, null);
            Assert.Equal(2, bar.CurrentPage);
            Assert.Equal(3, raised);
            Assert.Equal("共25条记录 第 2 页/共 3 页", Ui.Field<Label>(bar, "PageState").Text);

            TextBox box = Ui.Field<TextBox>(bar, "PageText");
            box.Text = "1";
            Ui.Call(bar, "JumpPage_LinkClicked", null, null);
            Assert.Equal(1, bar.CurrentPage);
            Assert.Equal(4, raised);
            // Page 4 is past the last page, so the box is reset to 1 and no event is raised.
            box.Text = "4";
            Ui.Call(bar, "JumpPage_LinkClicked", null, null);
            Assert.Equal("1", box.Text);
            Assert.Equal(4, raised);
        }
    }

    public class AutoComboBoxTests
    {
        [Fact]
        public void TypingSuggestsContainingItemsAndEnterPicksTheHighlightedOne()
        {
            Form host = new Form();
            AutoComboBox combo = new AutoComboBox();
            combo.Items.AddRange(new object[] { "A123", "B234", "C345" });
            host.Controls.Add(combo);
            host.Show();
            ListBox list = Ui.Field<ListBox>(combo, "lbMain");

            // The key-down is raised by hand before the text changes, as real typing would do.
            Ui.Call(combo, "AutoComboBox_KeyDown", combo, new KeyEventArgs(Keys.D3));
            // Suggestions are the items that contain the text: 3 matches all three items, while 34
            // matches only B234 and C345.
            combo.Text = "3";
            Assert.True(list.Visible);
            Assert.Equal(new object[] { "A123", "B234", "C345" }, new object[] { list.Items[0], list.Items[1], list.Items[2] });
            combo.Text = "34";
            Assert.Equal(2, list.Items.Count);

            Ui.Call(combo, "AutoComboBox_KeyDown", combo, new KeyEventArgs(Keys.Down));
            Ui.Call(combo, "AutoComboBox_KeyDown", combo, new KeyEventArgs(Keys.Enter));
            // Down then Enter takes C345, the second suggestion, and selects its index 2 in Items
            // before hiding the list.
            Assert.Equal("C345", combo.Text);
            Assert.Equal(2, combo.SelectedIndex);
            Assert.False(list.Visible);
            host.Close();
        }
    }
}
