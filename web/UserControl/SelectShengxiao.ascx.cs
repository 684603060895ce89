/*
 * Lets a page mark one of thirteen positions in a drop-down from an index string, read back the
 * Value of the chosen item and turn the list on or off with a string flag.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class UserControl_shengxiao : System.Web.UI.UserControl
{
    protected DropDownList shengxiao;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The strings "0" to "12" mark the item at that index, so the list must hold at least thirteen
    /// items; any other string, including null or "13", marks item 0.
    /// </summary>
    public void setSelected(string val)
    {
        switch (val)
        {
            case "0":
                shengxiao.Items[0].Selected = true;
                break;
            case "1":
                shengxiao.Items[1].Selected = true;
                break;
            case "2":
                shengxiao.Items[2].Selected = true;
                break;
            case "3":
                shengxiao.Items[3].Selected = true;
                break;
            case "4":
                shengxiao.Items[4].Selected = true;
                break;
            case "5":
                shengxiao.Items[5].Selected = true;
                break;
            case "6":
                shengxiao.Items[6].Selected = true;
                break;
            case "7":
                shengxiao.Items[7].Selected = true;
                break;
            case "8":
                shengxiao.Items[8].Selected = true;
                break;
            case "9":
                shengxiao.Items[9].Selected = true;
                break;
            case "10":
                shengxiao.Items[10].Selected = true;
                break;
            case "11":
                shengxiao.Items[11].Selected = true;
                break;
            case "12":
                shengxiao.Items[12].Selected = true;
                break;
            default:
                shengxiao.Items[0].Selected = true;
                break;
        }
    }
    /// <summary>
    /// When no item has been marked, DropDownList treats its first item as selected, so item 0's
    /// value comes back by default.
    /// </summary>
    public string getSelectedValue()
    {
        return shengxiao.SelectedItem.Value;
    }
    /// <summary>
    /// Only "0" disables the list; "1", null and every other string enable it.
    /// </summary>
    public void isDisabled(string enabled)
    {
        switch (enabled)
        {
            case "0":
                shengxiao.Enabled = false;
                break;
             case "1":
                 shengxiao.Enabled = true;
                break;
             default:
                    shengxiao.Enabled = true;
                break;
        }
    
    }
}
