/*
 * Code-behind for a web page whose button click opens a MySQL connection from the "mccdb"
 * configured connection string, inserts one fixed row into fund_sendsms, and writes an alert
 * script to the response reporting whether a row was affected. The connection is kept in a field,
 * and connectionMySql closes any earlier one before replacing it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;

namespace MsgModel
{
    public partial class _Default : System.Web.UI.Page
    {
        //数据库连接
        MySqlConnection conn;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The first-load branch is empty, so nothing happens until the button posts back.
            if (!IsPostBack)
            {

            }
        }


        /// <summary>
        /// 连接MySql，写入测试数据
        /// </summary>
        private void connectionMySql()
        {
            if (conn != null)
                conn.Close();
            //mysql数据库连接
            string constring = System.Configuration.ConfigurationManager.ConnectionStrings["mccdb"].ConnectionString;
            conn = new MySqlConnection(constring);

            // Open runs before the try, so if it throws, the finally is skipped and no alert is
            // written.
            conn.Open();

            //待执行语句，测试写入
            string strCom = " insert into fund_sendsms (SaveID, MsgID, MobilePhone, UserId, ServiceID, FeeUserType, FeePhone, FeeType, FeeCode, Content, ";
            strCom += "Status, CreateTime, feeServiceId, DestAddr, smc, priority, sendedcount, ForeignKey, RouteId, ";
            strCom += "IsmgStatus, ModuleName, LinkId, Reserve1, Reserve2, Reserve3, PkTotal, PkSequence) ";
            strCom += "values ";
            // Columns and values match by position, 27 each, and CreateTime takes the server's
            // now().
            strCom += "('', '', '13800000001',-1,-1, '0', '13800000001', '01', '0', '" + "短信内容测试To王老师" + "', ";
            strCom += "100, now(), '<fee-service-id>', '106570000000', 'n', 1, 1, 1, '2', '', 'vip', '', '', '', '', 1, 1);";

            try
            {
                using (MySqlCommand cmd = new MySqlCommand(strCom, conn))
                {
                    //执行MySqlCommand 查看是否增加成功
                    int result = cmd.ExecuteNonQuery();
                    // ExecuteNonQuery returns the affected row count, 1 for this insert; SQL
                    // errors throw instead of reaching the failure branch.
                    if (result != 0)
                    {
                        Response.Write("<script>alert('成功！')</script>");
                    }
                    else
                    {
                        Response.Write("<script>alert('失败！')</script>");
                    }
                }
            }
            finally
            {
                // With pooling=false, closing ends the real server connection, also when the insert throws.
                conn.Close();           //连接关闭
            }

        }
        /// <summary>
        /// 建立连接插入一条测试数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Each click inserts the same row again, so repeated clicks add duplicate rows.
            connectionMySql();      //建立连接
            
        }
    }
}
