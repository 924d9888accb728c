/*
 * Shows s in a browser alert, JavaScript-encoded; the fixed key registers only one alert per page
 * request.
 */
using System.Web;using System.Web.UI;namespace PetaPoco.Framework.Common
{
    public static class PageAlert
    {
        public static void Alert(Page page, string s)
        { ScriptManager.RegisterClientScriptBlock(page, page.GetType(), "key1", "alert('" + HttpUtility.JavaScriptStringEncode(s) + "');", true);
        }
    }
}
