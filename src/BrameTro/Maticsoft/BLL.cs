/*
 * Business layer over the MySQL tables: each class builds SQL for one table, runs it through
 * DbHelperSQL and maps rows to the Maticsoft.Model classes. Lookups return null when no row is
 * found. Most values are bound as MySqlParameter, but GetModelList and GetList_List paste strWhere
 * and filedOrder into the SQL text as given. Settlement links the classes: a customer's prepaid
 * balance is the sum of KeHuPays.Money minus the ShiShouMoney of that customer's orders with
 * JieSuanState 2, a column that DingDan.Update writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Maticsoft.DBUtility;
using MySqlConnector;

namespace Maticsoft.BLL
{
    /// <summary>
    /// 客户
    /// </summary>
    public class KeHu
    {
        /// <summary>
        /// 获得数据列表，strWhere为空时取全部
        /// </summary>
        public List<Maticsoft.Model.KeHu> GetModelList(string strWhere)
        {
            string sql = "select ID,KeHuName from KeHu";
            // Trim is called on strWhere, so null throws. An empty or blank string means no
            // filter; any other text is appended as raw SQL after where.
            if (strWhere.Trim() != "")
                sql += " where " + strWhere;
            List<Maticsoft.Model.KeHu> list = new List<Maticsoft.Model.KeHu>();
            // The (int) unboxing needs ID to come back as a 32-bit integer, otherwise it throws
            // InvalidCastException.
            foreach (DataRow row in DbHelperSQL.Query(sql + " order by ID").Tables[0].Rows)
                list.Add(new Maticsoft.Model.KeHu { ID = (int)row["ID"], KeHuname = row["KeHuName"].ToString() });
            return list;
        }
    }

    /// <summary>
    /// 销售单
    /// </summary>
    public class DingDan
    {
        /// <summary>
        /// 获得前几行数据，Top为0时取全部
        /// </summary>
        public DataSet GetList_List(int Top, string strWhere, string filedOrder)
        {
            string sql = "select ID,DingDanNo,KeHuName,DingDanDate,JieSuanFangShi,JieSuanState,YingShouMoney,ShiShouMoney,Driver,CarNo,TransportKind,TransportPrice,Salesman,Commission,UnloadPrice,BeiZhu,ZhiDanRen,DingDanState from DingDan";
            if (strWhere.Trim() != "")
                sql += " where " + strWhere;
            // filedOrder is required, because an empty value leaves a bare "order by" and the
            // query fails. Top=20 appends "limit 20"; 0 or a negative Top returns every row.
            sql += " order by " + filedOrder;
            if (Top > 0)
                sql += " limit " + Top;
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 存档：ids为逗号分隔的ID列表
        /// </summary>
        public bool MakeArchive(string ids)
        {
            return SetDingDanState(ids, 2);
        }

        /// <summary>
        /// 解除存档
        /// </summary>
        public bool NoArchive(string ids)
        {
            return SetDingDanState(ids, 1);
        }

        /// <summary>
        /// MakeArchive (state 2) and NoArchive (state 1) both go through here. FIND_IN_SET matches
        /// ID against the comma-separated list, so ids "3,7,12" updates rows 3, 7 and 12; an item
        /// with a space after its comma does not match. Returns true when the reported row count is
        /// above zero.
        /// </summary>
        private bool SetDingDanState(string ids, int state)
        {
            return DbHelperSQL.ExecuteSql("update DingDan set DingDanState=@state where FIND_IN_SET(ID,@ids)",
                new MySqlParameter("@state", state), new MySqlParameter("@ids", ids)) > 0;
        }

        /// <summary>
        /// 按销售单编号得到一个对象实体
        /// </summary>
        public Maticsoft.Model.DingDan GetModelByDingDanNo(string dingDanNo)
        {
            // If DingDanNo repeats, limit 1 takes one of the rows, and without order by which one
            // is not fixed.
            DataTable t = DbHelperSQL.Query("select ID,DingDanNo,KeHuName,YingShouMoney,ShiShouMoney,JieSuanState,JieSuanDate,JieSuanRen from DingDan where DingDanNo=@no limit 1",
                new MySqlParameter("@no", dingDanNo)).Tables[0];
            if (t.Rows.Count == 0)
                return null;
            DataRow row = t.Rows[0];
            Maticsoft.Model.DingDan model = new Maticsoft.Model.DingDan();
            model.ID = (int)row["ID"];
            model.DingDanNo = row["DingDanNo"].ToString();
            model.KeHuName = row["KeHuName"].ToString();
            model.YingShouMoney = Convert.ToDouble(row["YingShouMoney"]);
            model.ShiShouMoney = Convert.ToDouble(row["ShiShouMoney"]);
            model.JieSuanState = (int)row["JieSuanState"];
            // When the column is NULL, JieSuanDate keeps DateTime.MinValue, since the model field
            // is not nullable.
            if (row["JieSuanDate"] != DBNull.Value)
                model.JieSuanDate = (DateTime)row["JieSuanDate"];
            // A NULL JieSuanRen becomes "", because DBNull.ToString() returns an empty string.
            model.JieSuanRen = row["JieSuanRen"].ToString();
            return model;
        }

        /// <summary>
        /// 更新结算信息
        /// </summary>
        public bool Update(Maticsoft.Model.DingDan model)
        {
            // Only the settlement columns change, matched on model.ID, so the model must carry
            // that row's ID.
            return DbHelperSQL.ExecuteSql("update DingDan set ShiShouMoney=@ShiShouMoney,JieSuanState=@JieSuanState,JieSuanDate=@JieSuanDate,JieSuanRen=@JieSuanRen where ID=@ID",
                new MySqlParameter("@ShiShouMoney", model.ShiShouMoney),
                new MySqlParameter("@JieSuanState", model.JieSuanState),
                new MySqlParameter("@JieSuanDate", model.JieSuanDate),
                new MySqlParameter("@JieSuanRen", model.JieSuanRen),
                new MySqlParameter("@ID", model.ID)) > 0;
        }
    }

    /// <summary>
    /// 客户预付款
    /// </summary>
    public class KeHuPays
    {
        /// <summary>
        /// 该客户是否交过预付款
        /// </summary>
        public bool GetHadYuFuKuan(string keHuName)
        {
            // count(1) comes back as a 64-bit integer, which Convert.ToInt32 handles.
            return Convert.ToInt32(DbHelperSQL.GetSingle("select count(1) from KeHuPays where KeHuName=@name",
                new MySqlParameter("@name", keHuName))) > 0;
        }

        /// <summary>
        /// [0]预付款总额，[1]余额：总额减去已结算销售单的实收金额
        /// </summary>
        public double[] GetKeHuTotalMoneyAndYuE(string keHuName)
        {
            // ifnull turns the NULL sum of a customer with no rows into 0. For example, payments
            // totalling 5000 and settled orders of 1200 and 800 return [5000, 3000].
            double total = Convert.ToDouble(DbHelperSQL.GetSingle("select ifnull(sum(Money),0) from KeHuPays where KeHuName=@name",
                new MySqlParameter("@name", keHuName)));
            // Only orders with JieSuanState 2 count as used money.
            double used = Convert.ToDouble(DbHelperSQL.GetSingle("select ifnull(sum(ShiShouMoney),0) from DingDan where KeHuName=@name and JieSuanState=2",
                new MySqlParameter("@name", keHuName)));
            return new double[] { total, total - used };
        }
    }

    /// <summary>
    /// 用户
    /// </summary>
    public class Users
    {
        public Maticsoft.Model.Users GetModelByUserName(string userName)
        {
            DataTable t = DbHelperSQL.Query("select UserName,PassWord,RealName from Users where UserName=@name limit 1",
                new MySqlParameter("@name", userName)).Tables[0];
            if (t.Rows.Count == 0)
                return null;
            // NULL PassWord or RealName values become empty strings; the caller compares the
            // password.
            return new Maticsoft.Model.Users { UserName = t.Rows[0]["UserName"].ToString(), PassWord = t.Rows[0]["PassWord"].ToString(), RealName = t.Rows[0]["RealName"].ToString() };
        }
    }

    /// <summary>
    /// 公用方法
    /// </summary>
    public class CUntily
    {
        /// <summary>
        /// 得到数据库服务器的当前时间
        /// </summary>
        public DateTime GetSystemDate()
        {
            return Convert.ToDateTime(DbHelperSQL.GetSingle("select now()"));
        }
    }

    /// <summary>
    /// 销售单详情
    /// </summary>
    public class DingDanXiangQing
    {
        public Maticsoft.Model.DingDanXiangQing GetModel(int ID)
        {
            DataTable t = DbHelperSQL.Query("select ID,ProductName,XingHao,ShiShouShuLiang_Kuai,ShiShouShuLiang from DingDanXiangQing where ID=@ID",
                new MySqlParameter("@ID", ID)).Tables[0];
            if (t.Rows.Count == 0)
                return null;
            DataRow row = t.Rows[0];
            Maticsoft.Model.DingDanXiangQing model = new Maticsoft.Model.DingDanXiangQing();
            model.ID = (int)row["ID"];
            model.ProductName = row["ProductName"].ToString();
            model.XingHao = row["XingHao"].ToString();
            // These unboxings need an int column and a double column; a NULL or a different type
            // throws InvalidCastException.
            model.ShiShouShuLiang_Kuai = (int)row["ShiShouShuLiang_Kuai"];
            model.ShiShouShuLiang = (double)row["ShiShouShuLiang"];
            return model;
        }

        /// <summary>
        /// 更新实收块数和实收数量
        /// </summary>
        public bool Update(Maticsoft.Model.DingDanXiangQing model)
        {
            // Changes only the two received-quantity columns of the row matched by ID.
            return DbHelperSQL.ExecuteSql("update DingDanXiangQing set ShiShouShuLiang_Kuai=@Kuai,ShiShouShuLiang=@ShuLiang where ID=@ID",
                new MySqlParameter("@Kuai", model.ShiShouShuLiang_Kuai),
                new MySqlParameter("@ShuLiang", model.ShiShouShuLiang),
                new MySqlParameter("@ID", model.ID)) > 0;
        }
    }

    /// <summary>
    /// 产品
    /// </summary>
    public class Products
    {
        /// <summary>
        /// 按产品名称和型号得到一个对象实体
        /// </summary>
        public Maticsoft.Model.Products GetModelListByNameAndXingHao(string productName, string xingHao)
        {
            // ExecuteScalar returns null only when no row matches; the (double) unboxing needs
            // Volumn to be a DOUBLE column.
            object volumn = DbHelperSQL.GetSingle("select Volumn from Products where ProductName=@name and XingHao=@xinghao limit 1",
                new MySqlParameter("@name", productName), new MySqlParameter("@xinghao", xingHao));
            if (volumn == null)
                return null;
            return new Maticsoft.Model.Products { Volumn = (double)volumn };
        }
    }

    /// <summary>
    /// 版本信息
    /// </summary>
    public class Version_News
    {
        /// <summary>
        /// 得到该产品最新的版本记录
        /// </summary>
        public Maticsoft.Model.Version_News GetModelByProduct(string product)
        {
            // order by ID desc takes the product's row with the highest ID.
            object version = DbHelperSQL.GetSingle("select Version from Version_News where Product=@product order by ID desc limit 1",
                new MySqlParameter("@product", product));
            if (version == null)
                return null;
            return new Maticsoft.Model.Version_News { Version = version.ToString() };
        }
    }
}
