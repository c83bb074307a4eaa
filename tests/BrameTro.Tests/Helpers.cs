/*
 * Shared helpers for the BrameTro UI tests. Db empties the tables and runs SQL through DbHelperSQL
 * with positional parameters. Ui reads private fields and calls private handlers by reflection,
 * and it answers the message boxes or dialogs that an action opens. Parallel runs are turned off
 * for the assembly because every test class deletes and refills the same tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Maticsoft.DBUtility;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrameTro.Tests
{
    static class Db
    {
        /// <summary>Empties every table, so each test starts from its own rows.</summary>
        public static void Reset()
        {
            foreach (string table in new[] { "Users", "KeHu", "KeHuPays", "DingDan", "DingDanXiangQing", "Products", "Version_News" })
                DbHelperSQL.ExecuteSql("delete from " + table);
        }

        /// <summary>The values as parameters @p0, @p1, ...</summary>
        static MySqlParameter[] Params(object[] values)
        {
            MySqlParameter[] ps = new MySqlParameter[values.Length];
            // Names follow position, so the first value binds to @p0. A name used twice in the
            // SQL, such as @p0 in UpdateCheckTests, binds the same value both times.
            for (int i = 0; i < values.Length; i++)
                ps[i] = new MySqlParameter("@p" + i, values[i]);
            return ps;
        }

        public static void Exec(string sql, params object[] values)
        {
            DbHelperSQL.ExecuteSql(sql, Params(values));
        }

        public static object Single(string sql, params object[] values)
        {
            return DbHelperSQL.GetSingle(sql, Params(values));
        }

        /// <summary>
        /// Inserts an order stamped with now() and DingDanState 1, then looks its number up again
        /// to return the ID. It relies on each test giving its orders distinct numbers.
        /// </summary>
        public static int Order(string no, string keHu, double yingShou, double shiShou, int jieSuanState)
        {
            Exec("insert into DingDan(DingDanNo,KeHuName,DingDanDate,YingShouMoney,ShiShouMoney,JieSuanState,DingDanState) values(@p0,@p1,now(),@p2,@p3,@p4,1)",
                no, keHu, yingShou, shiShou, jieSuanState);
            return Convert.ToInt32(Single("select ID from DingDan where DingDanNo=@p0", no));
        }
    }

    static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name. A misspelt control name therefore fails
            // here with a NullReferenceException rather than with an assertion.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            // Only non-public instance methods are found, which suits event handlers; args are
            // passed on as the handler's sender and event arguments.
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Runs action; each form that opens meanwhile (a message box or a dialog) is handed to
        /// onOpen once. Returns those forms.
        /// </summary>
        public static List<Form> Run(Action action, Action<Form> onOpen)
        {
            List<Form> before = new List<Form>(Application.OpenForms.Cast<Form>());
            List<Form> opened = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            // The Windows Forms timer ticks on this thread through the message loop. While action
            // is blocked in a modal ShowDialog, that dialog's own loop still runs this handler, so
            // the new form can be answered.
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && !before.Contains(f) && !opened.Contains(f))
                    {
                        opened.Add(f);
                        onOpen(f);
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return opened;
        }

        /// <summary>Runs action, answering each message box with answer.</summary>
        public static List<Form> Answer(DialogResult answer, Action action)
        {
            // Setting DialogResult on a modal form closes it with that result, which lets the
            // blocked call inside action return.
            return Run(action, f => f.DialogResult = answer);
        }
    }
}
