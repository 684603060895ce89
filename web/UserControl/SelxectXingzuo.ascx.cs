/*
 * Marks, reads and enables one drop-down list of at least thirteen items: a string index picks the
 * item, getSelectedValue returns the chosen item's Value, and a string flag turns the list off or
 * on.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class UserControl_xingzuo : System.Web.UI.UserControl
{
    protected DropDownList xingzuo;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Each of "0" through "12" selects the item at the matching index; an unmatched string such as
    /// "13", "" or null selects item 0 instead of failing.
    /// </summary>
    public void setSelected(string val)
    {
        switch (val)
        {
            case "0":
                xingzuo.Items[0].Selected = true;
                break;
            case "1":
                xingzuo.Items[1].Selected = true;
                break;
            case "2":
                xingzuo.Items[2].Selected = true;
                break;
            case "3":
                xingzuo.Items[3].Selected = true;
                break;
            case "4":
                xingzuo.Items[4].Selected = true;
                break;
            case "5":
                xingzuo.Items[5].Selected = true;
                break;
            case "6":
                xingzuo.Items[6].Selected = true;
                break;
            case "7":
                xingzuo.Items[7].Selected = true;
                break;
            case "8":
                xingzuo.Items[8].Selected = true;
                break;
            case "9":
                xingzuo.Items[9].Selected = true;
                break;
            case "10":
                xingzuo.Items[10].Selected = true;
                break;
            case "11":
                xingzuo.Items[11].Selected = true;
                break;
            case "12":
                xingzuo.Items[12].Selected = true;
                break;
            default:
                xingzuo.Items[0].Selected = true ;
                break;
        }
    }
    /// <summary>
    /// With nothing marked, the list's first item counts as selected, so its value is returned by
    /// default; a list with no items has no selected item to read.
    /// </summary>
    public string getSelectedValue()
    {
        return xingzuo.SelectedItem.Value;
    }
    /// <summary>
    /// The list is disabled only for "0"; "1" and any other input, null included, enable it.
    /// </summary>
    public void isDisabled(string enabled)
    {
        switch (enabled)
        {
            case "0":
                xingzuo.Enabled = false;
                break;
            case "1":
                xingzuo.Enabled = true;
                break;
            default:
                xingzuo.Enabled = true;
                break;
        }
    }
}
