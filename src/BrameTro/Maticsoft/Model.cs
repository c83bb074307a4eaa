/*
 * Plain data holders for the BLL classes, one per table, each carrying only the columns its BLL
 * queries fill in; they contain no logic.
 */
using System;

namespace Maticsoft.Model
{
    /// <summary>
    /// 客户
    /// </summary>
    public class KeHu
    {
        public int ID { get; set; }
        public string KeHuname { get; set; }
    }

    /// <summary>
    /// 销售单
    /// </summary>
    public class DingDan
    {
        public int ID { get; set; }
        public string DingDanNo { get; set; }
        public string KeHuName { get; set; }
        public double YingShouMoney { get; set; }
        public double ShiShouMoney { get; set; }
        public int JieSuanState { get; set; }
        /// <summary>
        /// Not nullable, so a NULL JieSuanDate read from the database leaves DateTime.MinValue.
        /// </summary>
        public DateTime JieSuanDate { get; set; }
        public string JieSuanRen { get; set; }
    }

    /// <summary>
    /// 销售单详情
    /// </summary>
    public class DingDanXiangQing
    {
        public int ID { get; set; }
        public string ProductName { get; set; }
        public string XingHao { get; set; }
        /// <summary>
        /// One received quantity is a whole number and the other fractional; the BLL unboxes them
        /// as int and double, so the column types must match.
        /// </summary>
        public int ShiShouShuLiang_Kuai { get; set; }
        public double ShiShouShuLiang { get; set; }
    }

    /// <summary>
    /// 产品
    /// </summary>
    public class Products
    {
        public double Volumn { get; set; }
    }

    /// <summary>
    /// 用户
    /// </summary>
    public class Users
    {
        public string UserName { get; set; }
        /// <summary>
        /// Holds the password text as read from Users; LoginDialog compares it with the typed text
        /// unchanged.
        /// </summary>
        public string PassWord { get; set; }
        public string RealName { get; set; }
    }

    /// <summary>
    /// 版本信息
    /// </summary>
    public class Version_News
    {
        public string Version { get; set; }
    }
}
