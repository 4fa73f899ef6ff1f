/*
 * Searches a database from a web page. When the button is clicked, the text box contents and the
 * dropdown's selected value go to the stored procedure spr_search, its rows fill a DataTable, and
 * the grid is bound to that table. The constructor picks the connection string before any handler
 * runs: the serverConfig app setting if present, otherwise the built-in string.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySqlConnector;
using System.Data;
using System.Configuration;

namespace WebApplication1
{
    public class WebForm1 : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Label Label1;
        protected Label Label2;
        protected DropDownList DropDownList1;
        protected TextBox TextBox1;
        protected Button Button1;
        protected GridView GridView1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Each request builds a new page instance, so on first load this table has no rows
                // and the grid renders empty until a search is run.
                GridView1.DataSource = table;
                GridView1.DataBind();
            }
        }

        private string defaultServerConfig = "server=203.0.113.10;port=3307;uid=app_user;pwd=YOUR_PASSWORD;database=db_phdemo;" +
                                            "Connect Timeout=28800;Command Timeout=28800";
        DataTable table = new DataTable();

        protected void Button1_Click(object sender, EventArgs e)
        {
            using (MySqlConnection mysqlCon = new MySqlConnection(defaultServerConfig))
            {
                mysqlCon.Open();

                //Setup stored procedure call to search the database
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "spr_search";
                cmd.Connection = mysqlCon;
                cmd.Parameters.Add("entry_text", MySqlDbType.VarString).Value = TextBox1.Text;
                // The selected item's Value, not its display text, names what the procedure
                // searches.
                cmd.Parameters.Add("entry_column", MySqlDbType.VarString).Value = DropDownList1.SelectedItem.Value;

                //Fill the DataTable from the database
                MySqlDataAdapter oDataAdapter = new MySqlDataAdapter(cmd);
                // Fill adds the result rows to the table, which starts empty on each postback.
                oDataAdapter.Fill(table);
                if (mysqlCon.State == ConnectionState.Open)
                {
                    GridView1.DataSource = table;
                    GridView1.DataBind();
                    mysqlCon.Close();
                }
            }
        }

        public WebForm1()
        {
            // The ?? keeps the built-in string only when the serverConfig key is absent.
            defaultServerConfig = ConfigurationManager.AppSettings["serverConfig"] ?? defaultServerConfig;
        }
    }
}
