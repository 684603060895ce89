/*
 * Tests rules that need no database: days per month including century leap years, email format,
 * and the 3–16 character nickname length.
 */
using Galratix.Logic.DayTime;
using Galratix.Logic.User;
using Xunit;

namespace Galratix.Tests
{
    /// <summary>
    /// 不需要服务器的规则：每月天数、邮箱和昵称格式
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// 1900 and 2000 cover the century rule: a year divisible by 100 has 28 days in February
        /// unless it is also divisible by 400.
        /// </summary>
        [Theory]
        [InlineData(2023, 2, 28)]
        [InlineData(2024, 2, 29)]
        [InlineData(1900, 2, 28)]
        [InlineData(2000, 2, 29)]
        [InlineData(2023, 4, 30)]
        [InlineData(2023, 12, 31)]
        public void MonthDaysCountsLeapYears(int year, int month, int days)
        {
            Assert.Equal(days, new monthDayNum().monthDays(year, month));
        }

        [Fact]
        public void EmailFormat()
        {
            Users users = new Users();
            Assert.True(users.isEmailLogic("li.ming@example.com"));
            Assert.False(users.isEmailLogic("li.ming@example"));
            Assert.False(users.isEmailLogic("li ming@example.com"));
            Assert.False(users.isEmailLogic(""));
        }

        [Fact]
        public void FriendNameIsThreeToSixteenCharacters()
        {
            Users users = new Users();
            Assert.False(users.friendNameLogic("ab"));
            Assert.True(users.friendNameLogic("abc"));
            // Four Chinese characters count as length 4, inside the range.
            Assert.True(users.friendNameLogic("小明同学"));
            // 16 and 17 test the upper limit from both sides, as ab and abc do for the lower
            // limit.
            Assert.True(users.friendNameLogic(new string('a', 16)));
            Assert.False(users.friendNameLogic(new string('a', 17)));
        }
    }
}
