/*
 * Lets a page mark an item in one drop-down by an index string, read back the chosen value and
 * turn the list on or off through string codes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class UserControl_bloodType : System.Web.UI.UserControl
{
    protected DropDownList blood;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The strings "0" to "5" mark the item at that index, so the list must hold at least six
    /// items; any other string, null included, marks item 0.
    /// </summary>
    public void setSelected(string val)
    {
        switch (val)
        {
            case "0":
                blood.Items[0].Selected = true;
                break;
            case "1":
                blood.Items[1].Selected = true;
                break;
            case "2":
                blood.Items[2].Selected = true;
                break;
            case "3":
                blood.Items[3].Selected = true;
                break;
            case "4":
                blood.Items[4].Selected = true;
                break;
            case "5":
                blood.Items[5].Selected = true;
                break;
            default:
                blood.Items[0].Selected = true;
                break;
        }
    }
    public string getSelectedValue()
    {
        return blood.SelectedItem.Value;
    }
    /// <summary>
    /// Only "0" disables the list; "1", null and every other string leave it enabled.
    /// </summary>
    public void isDisabled(string enabled)
    {
        switch (enabled)
        {
            case "0":
                blood.Enabled = false;
                break;
            case "1":
                blood.Enabled = true;
                break;
            default:
                blood.Enabled = true;
                break;
        }
    }
    
}
