/*
 * Returns the number of days in a month with the Gregorian leap-year rule for February; any month
 * number not listed, including 0 or 13, gives 31.
 */
namespace Galratix.Logic.DayTime
{
    /// <summary>
    /// 计算某年某月的天数
    /// </summary>
    public class monthDayNum
    {
        public int monthDays(int year, int month)
        {
            switch (month)
            {
                // 1900 gives 28 because it is divisible by 100 but not 400; 2000 gives 29.
                case 2:
                    //闰年二月29天
                    if ((year % 4 == 0 && year % 100 != 0) || year % 400 == 0)
                    {
                        return 29;
                    }
                    return 28;
                case 4:
                case 6:
                case 9:
                case 11:
                    return 30;
                default:
                    return 31;
            }
        }
    }
}
