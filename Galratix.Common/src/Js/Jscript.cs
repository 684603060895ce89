/*
 * Writes a script into the current response that shows an alert and then navigates to a URL, and
 * stops the page there.
 */
using System.Web;

namespace Galratix.Common.Js
{
    /// <summary>
    /// 向页面输出的客户端脚本
    /// </summary>
    public class Jscript
    {
        /// <summary>
        /// 弹出提示信息后转到指定页面，并结束当前页面的输出
        /// </summary>
        public static void AlertAndRedirect(string message, string url)
        {
            HttpResponse response = HttpContext.Current.Response;
            // Both values are escaped for a single-quoted JavaScript string, so a quote in the
            // message or URL cannot end the literal early.
            response.Write("<script type=\"text/javascript\">alert('" + HttpUtility.JavaScriptStringEncode(message) + "');window.location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';</script>");
            response.End();
        }
    }
}
