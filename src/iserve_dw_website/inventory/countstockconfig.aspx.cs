/*
 * Serves the stock-count configuration page. OnInit runs first in the ASP.NET lifecycle: it takes
 * the language from the LangID request parameter and fills the page labels from a language
 * resource file. Page_Load then checks that the StaffID, StaffRoleID and LangID parameters are all
 * present. If they are, it writes them and the configured shop id into the page as a JavaScript
 * object literal; otherwise it redirects to the login page.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using System.Collections.Generic;

using POSMySQL.POSControl;
using MySql.Data.MySqlClient;
using InventoryStockCount;

public partial class Inventory_CountStockConfig : System.Web.UI.Page
{
    MySqlConnection conn = new MySqlConnection();
    CDBUtil dbUtil = new CDBUtil();
    ProductLevel productlevel = new ProductLevel();
    Material material = new Material();

    #region parameter
    /// <summary>
    /// Default language used when LangID is absent; OnInit overwrites it before Translate reads it.
    /// </summary>
    int langId = 2;
    /// <summary>
    /// Keeps "0" if reading the DBShopID app setting throws.
    /// </summary>
    string dbShopId = "0";
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.Params.Get("StaffID") != null &&
            Request.Params.Get("StaffRoleID") != null &&
            Request.Params.Get("LangID") != null)
        {
            try
            {
                dbShopId = ConfigurationSettings.AppSettings["DBShopID"];
            }
            catch (Exception)
            {
            }

            StringBuilder str = new StringBuilder();
            str.Append("{");
            
            // int.Parse throws FormatException on a non-numeric StaffID or StaffRoleID, so these
            // two reach the literal only as integers; e.g. StaffID=5, StaffRoleID=1, DBShopID 3
            // and LangID=2 give {"staffId":5,"staffRole":1,"dbShopId":3,"langId":2}.
            str.Append("\"staffId\":" + int.Parse(Request.Params.Get("StaffID")));
            str.Append(",\"staffRole\":" + int.Parse(Request.Params.Get("StaffRoleID")));
            str.Append(",\"dbShopId\":" + dbShopId);
            str.Append(",\"langId\":" + Request.Params.Get("LangID"));

            str.Append("}");


            // Replaces the content of the require_var element with a script that assigns the
            // object to a variable of the same name.
            require_var.InnerHtml = "<script type=\"text/javascript\"> require_var = " + str.ToString() + "</script>";
        }
        else
        {
            Response.Redirect("../Login.aspx");
        }
    }
    protected void Page_Unload(object sender, EventArgs e)
    {
    }

    protected void Translate()
    {
        string fn = "Language_03.xml";
        String path = Request.PhysicalApplicationPath;
        // Label texts come from this file in the application's Resources folder.
        path = path + @"\Resources\" + fn;

        

        List<pRoMiSeLanguage.Language_Data> r_list = new List<pRoMiSeLanguage.Language_Data>();
        // Each of the four calls fetches one group of entries (second argument 1 to 4) for langId;
        // the i-th entry of group g goes to label lbl_g_i, so the third entry of group 2 sets
        // lbl_2_3.
        r_list = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(20006, 1, -1, langId, path);
        int i = 1;
        foreach (pRoMiSeLanguage.Language_Data data in r_list)
        {
            ((Label)FindControl("lbl_1_"+i)).Text = data.Lang;
            i++;
        }
        r_list = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(20006, 2, -1, langId, path);
        i = 1;
        foreach (pRoMiSeLanguage.Language_Data data in r_list)
        {
            ((Label)FindControl("lbl_2_" + i)).Text = data.Lang;
            i++;
        }
        r_list = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(20006, 3, -1, langId, path);
        i = 1;
        foreach (pRoMiSeLanguage.Language_Data data in r_list)
        {
            ((Label)FindControl("lbl_3_" + i)).Text = data.Lang;
            i++;
        }
        r_list = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(20006, 4, -1, langId, path);
        i = 1;
        foreach (pRoMiSeLanguage.Language_Data data in r_list)
        {
            ((Label)FindControl("lbl_4_"+i)).Text = data.Lang;
            i++;
        }

        
    }

    protected override void OnInit(EventArgs e)
    {

        if (Request.Params.Get("LangID") != null)
        {
            // Parsed here rather than in Page_Load because Translate runs during OnInit and needs
            // the language first.
            langId = int.Parse(Request.Params.Get("LangID"));
        }
        Translate();

    }

}
