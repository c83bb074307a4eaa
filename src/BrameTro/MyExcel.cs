/*
 * Drives one hidden Excel instance through COM. It holds the application, one workbook and one
 * current worksheet, xSt. The constructor must run first: it starts Excel, adds a workbook and
 * names its active sheet. Every row/column helper that takes numbers addresses xSt, while the
 * Range overloads act on whatever range they are given. Displose closes the workbooks, quits Excel
 * and nulls all three fields, so no helper can be used after it.
 */
using System;
using System.Drawing;
using Microsoft.Office.Interop.Excel;

namespace BrameTro
{
    public class MyExcel
    {
        /// <summary>
        /// Application, workbook and current sheet are created together in the constructor and
        /// released together in Displose.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application exc = null;    //此变量存放excel数据
        public Microsoft.Office.Interop.Excel._Workbook xBk = null;
        public Microsoft.Office.Interop.Excel._Worksheet xSt = null;

        /// <summary>
        /// 创建excel表
        /// </summary>
        /// <param name="sheetName"></param>
        public MyExcel(string sheetName)
        {
            //创建一个excel程序
            exc = new Microsoft.Office.Interop.Excel.ApplicationClass();
            if (exc == null)
            {
                System.Windows.Forms.MessageBox.Show("无法启动Excel！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk); return;
            }
            xBk = exc.Application.Workbooks.Add(true);  //创建一个工作簿
            // The freshly added workbook's active sheet becomes xSt, the sheet every
            // coordinate-based helper writes to.
            xSt = (Microsoft.Office.Interop.Excel._Worksheet)xBk.Application.ActiveSheet; //打开sheet工作区
            xSt.Name = sheetName;                       //为工作区命名
            // Excel stays hidden while the workbook is filled.
            exc.Visible = false;
        }
        public void SetSheetName(string sheetName)
        {
            xSt.Name = sheetName;
        }
        /// <summary>
        /// 增加sheet
        /// </summary>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public Microsoft.Office.Interop.Excel._Worksheet AddSheet(string sheetName)
        {
            // With no Before/After argument, Excel inserts the sheet before the active sheet; xSt
            // is not changed, so SetCell(row, cell) and the other coordinate helpers keep writing
            // to the original sheet.
            Microsoft.Office.Interop.Excel._Worksheet worksheet = (Microsoft.Office.Interop.Excel._Worksheet)xBk.Sheets.Add(
                System.Reflection.Missing.Value,
                System.Reflection.Missing.Value,
                System.Reflection.Missing.Value,
                System.Reflection.Missing.Value);
            worksheet.Name = sheetName;
            // Activating makes the new sheet Excel's active sheet, but only the returned object
            // gives access to it here.
            worksheet.Activate();
            return worksheet;
        }
        /// <summary>
        ///  设置单元格的值
        /// </summary>
        /// <param name="value"></param>
        public void SetCell(int row, int cell, string value)
        {
            xSt.Cells[row, cell] = value;
        }
        /// <summary>
        ///  得到单元格的值
        /// </summary>
        public string GetCell(int row, int cell)
        {
            // Text is the cell's displayed, formatted text rather than its raw value.
            return ((Microsoft.Office.Interop.Excel.Range)xSt.Cells[row, cell]).Text.ToString();
        }
        /// <summary>
        ///  设置单元格的值
        /// </summary>
        /// <param name="value"></param>
        public void SetCell(Microsoft.Office.Interop.Excel.Range range, string value)
        {
            // Wrapping plus AutoFit on the whole row lets long text grow the row height instead of
            // spilling sideways.
            range.Value2 = value;
            range.WrapText = true;
            range.EntireRow.AutoFit();
        }
        /// <summary>
        ///  合并单元格
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range Merge(int x, int y, int x1, int y1)
        {
            // Alerts are turned off only for the merge, so Excel raises no prompt, and are turned
            // back on before returning.
            exc.Application.DisplayAlerts = false;
            // Corners are (row, column) pairs; the merged range is returned so the caller can
            // format or fill it.
            Microsoft.Office.Interop.Excel.Range range = xSt.get_Range(xSt.Cells[x, y], xSt.Cells[x1, y1]);
            range.Merge(0);
            exc.Application.DisplayAlerts = true;
            return range;
        }

        public Microsoft.Office.Interop.Excel.Range GetRange(int x, int y, int x1, int y1)
        {
            Microsoft.Office.Interop.Excel.Range range = xSt.get_Range(xSt.Cells[x, y], xSt.Cells[x1, y1]);
            return range;
        }

        public Microsoft.Office.Interop.Excel.Range GetAllRange()
        {
            Microsoft.Office.Interop.Excel.Range range = xSt.Rows;
            return range;
        }
        /// <summary>
        ///  设置单元格的字体
        /// </summary>
        public void SetFont(Microsoft.Office.Interop.Excel.Range range, bool bold, int color, int fontsize, string fontname)
        {
            if (bold == true)
                range.Font.Bold = true;
            else
                range.Font.Bold = false;
            // This overload passes the integer straight to Excel as its colour value; the Color
            // overload below converts with ColorTranslator.ToOle first.
            range.Font.Color = color;
            range.Font.Size = fontsize;
            range.Font.Name = fontname;
        }
        /// <summary>
        ///  设置单元格的字体
        /// </summary>
        public void SetFont(Microsoft.Office.Interop.Excel.Range range, bool bold, System.Drawing.Color color, int fontsize, string fontname)
        {
            if (bold == true)
                range.Font.Bold = true;
            else
                range.Font.Bold = false;
            range.Font.Color = ColorTranslator.ToOle(color);
            range.Font.Size = fontsize;
            range.Font.Name = fontname;
        }
        /// <summary>
        ///  设置单元格的对齐方式 0居中 1左 2右
        /// </summary>
        public void SetXAlign(Microsoft.Office.Interop.Excel.Range range, int align)
        {
            if (align == 0)
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
            if (align == 1)
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            if (align == 2)
                range.HorizontalAlignment = 4;
        }
        /// <summary>
        /// 设置行高
        /// </summary>
        /// <param name="row"></param>
        /// <param name="height"></param>
        public void SetRowHeight(int row, int height)
        {
            // Addresses only columns 1–10 of the row, but RowHeight applies to the whole row.
            Microsoft.Office.Interop.Excel.Range range = this.xSt.get_Range(xSt.Cells[row, 1], xSt.Cells[row, 10]);
            range.RowHeight = height;
        }

        public void SetRowHeight(Microsoft.Office.Interop.Excel.Range range, int height)
        {
            range.RowHeight = height;
        }
        /// <summary>
        /// 设置列宽
        /// </summary>
        /// <param name="column"></param>
        /// <param name="width"></param>
        public void SetColumnWidth(int column, int width)
        {
            // Addresses only rows 1–10 of the column, but ColumnWidth applies to the whole column.
            Microsoft.Office.Interop.Excel.Range range = this.xSt.get_Range(xSt.Cells[1, column], xSt.Cells[10, column]);
            range.ColumnWidth = width;
        }

        public void SetColumnWidth(Microsoft.Office.Interop.Excel.Range range, int width)
        {
            range.ColumnWidth = width;
        }
        public void Displose()
        {
            // Closes every open workbook in this instance and then quits the application before
            // dropping the references.
            this.exc.Workbooks.Close();
            this.exc.Quit();
            this.xSt = null;
            this.xBk = null;
            this.exc = null;
        }
        /// <summary>
        /// 设置背景色
        /// </summary>
        /// <param name="range"></param>
        /// <param name="color"></param>
        public void SetBackColor(Microsoft.Office.Interop.Excel.Range range, int color)
        {
            // The integer is an index into Excel's colour palette, not an RGB value; the Color
            // overload sets an RGB colour instead.
            range.Interior.ColorIndex = color;
        }
        /// <summary>
        /// 设置背景色
        /// </summary>
        /// <param name="range"></param>
        /// <param name="color"></param>
        public void SetBackColor(Microsoft.Office.Interop.Excel.Range range, Color color)
        {
            range.Cells.Interior.Color = ColorTranslator.ToOle(color);
        }
        /// <summary>
        /// 设置边框
        /// </summary>
        public void SetBorder(Microsoft.Office.Interop.Excel.Range range)
        {
            // Every border, inner lines included, is set thin first; then the four outer edges are
            // raised to medium, giving a heavier outline.
            range.Borders.Weight = XlBorderWeight.xlThin;
            range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
            range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
            range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
            range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
        }

        public void SetShuPai(Microsoft.Office.Interop.Excel.Range range)
        {
            range.Orientation = -4166;//竖排
        }
        /// <summary>
        ///  set cell's formula
        /// </summary>
        public void SetCellFormula(int row, int col, string formula)
        {
            Microsoft.Office.Interop.Excel.Range range = xSt.Cells[row, col] as Microsoft.Office.Interop.Excel.Range;
            range.Formula = formula;
        }

        public Microsoft.Office.Interop.Excel._Worksheet AddSheet(Microsoft.Office.Interop.Excel._Worksheet tempxSt)
        {
            // Passing tempxSt as the After argument places the new sheet right after it; unlike
            // the other AddSheet, this one neither names nor activates the sheet.
            return (Microsoft.Office.Interop.Excel._Worksheet)xBk.Sheets.Add(
                System.Reflection.Missing.Value,
                tempxSt,
                System.Reflection.Missing.Value,
                System.Reflection.Missing.Value);
        }
    }
}
