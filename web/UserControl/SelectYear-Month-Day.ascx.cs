/*
 * Drives three linked drop-down lists for year, month and day, and converts between them and a
 * DateTime. The year and month lists start with a placeholder whose value is "0". The day list has
 * no placeholder and is filled only when both year and month hold real values, with its length
 * taken from monthDayNum for that year and month. setDaytime loads all three lists from a given
 * date, and getSelectedDayTime turns the current choices back into a date after hadSelected
 * confirms a full choice.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Galratix.Logic.DayTime;

public class UserControl_YearMonthDaySel : System.Web.UI.UserControl
{
    protected DropDownList year;
    protected DropDownList month;
    protected DropDownList day;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Only empty lists are filled, so lists already loaded before this handler runs, for
            // example by setDaytime, keep their items and marked values.
            if (year.Items.Count < 1)
            {
                loadYear(0);
            }

            if (month.Items.Count < 1)
            {
                loadMonth(0);
            }

        }
    }

   
    /// <summary>
    /// Rebuilds the year list as the placeholder, then every year from three before the current one
    /// down to 1901, newest first. A defaultYear of 0 marks the placeholder, a year in that range
    /// marks itself, and any other number marks nothing.
    /// </summary>
    public void loadYear(int defaultYear)
    {
        year.Items.Clear();
        ListItem sel = new ListItem();
        sel.Text = "选择";
        sel.Value = "0";

        if (defaultYear == 0)
        {
            sel.Selected = true;
        }

        year.Items.Add(sel);

         for (int i = System.DateTime.Now.Year - 3; i > 1900; i--)
        {
            ListItem li = new ListItem();
            li.Text = i.ToString();
            li.Value = i.ToString();
            if (i== defaultYear)
            {
                li.Selected = true;
            }
            year.Items.Add(li);
        }

    }

    /// <summary>
    /// Rebuilds the month list as the placeholder, then 1 to 12; a defaultMonth of 0 marks the
    /// placeholder and 1 to 12 marks that month.
    /// </summary>
    public  void loadMonth(int defaultMonth)
    {
        month.Items.Clear();

        ListItem sel = new ListItem();
        sel.Text = "选择";
        sel.Value = "0";
        
        if (defaultMonth == 0)
        {
            sel.Selected = true;
        }
        
        month.Items.Add(sel);

        for (int i = 1; i < 13; i++)
        {
            ListItem li = new ListItem();
            li.Text = i.ToString();
            li.Value = li.ToString();
            if (i == defaultMonth)
            {
                li.Selected = true;
            }
            month.Items.Add(li);
        }
    }
    //月份和年份的值改变后，触发改变"日"下拉的内容
    protected void year_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clearing first means a switch back to a placeholder leaves the day list empty, which
        // hadSelected reads as no full choice.
        day.Items.Clear();
         monthDayNum mon = new monthDayNum();
         // The days can only be counted once a year and a month are chosen. Until then the day
         // list stays empty.
         if (!month.SelectedItem.Value.ToString().Equals("0") && !year.SelectedItem.Value.ToString().Equals("0"))
         {
             int monthDays = mon.monthDays(System.Convert.ToInt32(year.SelectedItem.Value.ToString()), System.Convert.ToInt32(month.SelectedItem.Value.ToString()));

             for (int i = 1; i <= monthDays; i++)
             {
                 ListItem li = new ListItem();
                 li.Text = i.ToString();
                 li.Value = i.ToString();
                 day.Items.Add(li);
             }
         }
    }
    
    /// <summary>
    /// Mirrors the year handler, so a change in either list rebuilds the days for the year and
    /// month now chosen.
    /// </summary>
    protected void month_SelectedIndexChanged(object sender, EventArgs e)
    {
        day.Items.Clear();
        monthDayNum mon = new monthDayNum();
        
        if (!year.SelectedItem.Value.ToString().Equals("0") && !month.SelectedItem.Value.ToString().Equals("0"))
        {
            int monthDays = mon.monthDays(System.Convert.ToInt32(year.SelectedItem.Value.ToString()), System.Convert.ToInt32(month.SelectedItem.Value.ToString()));
        
            for (int i = 1; i <= monthDays; i++)
            {
                ListItem li = new ListItem();
                li.Text = i.ToString();
                li.Value = i.ToString();
                day.Items.Add(li);
            }
        }

    }
     //显示一个特定的时间
    public void setDaytime(System.DateTime dd)
    {
        //获得年月日
        int syear = dd.Year;
        int smonth = dd.Month;
        int sday = dd.Day;

        // A year outside the listed range marks no year item, while the day list below is still
        // built for it.
        loadYear(syear);
        loadMonth(smonth);

         monthDayNum mon = new monthDayNum();
        int monthDays = mon.monthDays(syear,smonth);

        //载入日
        for (int i = 1; i <= monthDays; i++)
        {
            ListItem li = new ListItem();
            li.Text = i.ToString();
            li.Value = i.ToString();
            if (i == sday)
            {
                li.Selected = true;
            }
            day.Items.Add(li);
        }
    }

    public System.DateTime getSelectedDayTime()
    {
        // The check comes first because an empty day list has no selected item to read.
        if (hadSelected())
        {
            string daytime = year.SelectedItem.Value.ToString() + "-" + month.SelectedItem.Value.ToString() + "-" + day.SelectedItem.Value.ToString();
            return System.Convert.ToDateTime(daytime);
        }
        else {
            // 1900-01-01 is returned when no full date is chosen. That year is never offered in the
            // year list.
            return System.Convert.ToDateTime("1900-01-01");
        }
    }

    public bool hadSelected()
    {
        // Returns false when the year or the month is on the placeholder or the day list has fewer
        // than two entries. Only a full choice counts as selected.
        if (day.Items.Count < 2 || year.SelectedItem.Value.Equals("0") || month.SelectedItem.Value.Equals("0"))
        {
            return false;
        }
        else {
            return true;
        }
        
    }

}
