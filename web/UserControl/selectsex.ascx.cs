/*
 * Lets a page mark one of three drop-down items by an index string, read the chosen Value and turn
 * the list on or off with a string flag.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class UserControl_SelectSex : System.Web.UI.UserControl
{
    protected DropDownList sex;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// "0", "1" and "2" mark the item at that index; any other string, null included, marks item 0.
    /// </summary>
    public void setSelected(string val)
    {
        switch (val)
        {
            case "0":
                sex.Items[0].Selected = true;
                break;
            case "1":
                sex.Items[1].Selected = true;
                break;
            case "2":
                sex.Items[2].Selected = true;
                break;
            default:
                sex.Items[0].Selected = true;
                break;
        }
    }
    public string getSelectedValue()
    {
        return sex.SelectedItem.Value;
    }
    /// <summary>
    /// Only "0" disables the list; every other value enables it.
    /// </summary>
    public void isDisabled(string enabled)
    {
        switch (enabled)
        {
            case "0":
                sex.Enabled = false ;
                break;
            case "1":
                sex.Enabled = true;
                break;
            default:
                sex.Enabled = true;
                break;
        }
    }
}
