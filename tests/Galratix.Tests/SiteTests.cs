/*
 * Drives the running site over HTTP like a browser: each test fetches a page, copies its hidden
 * ASP.NET fields into a form, adds its own name/value pairs and posts back. One cookie container
 * keeps the session between those requests. Test members are stored directly through Users.adusers
 * under random names, so tests do not share accounts. The password-reset test also reads captured
 * mail from a local service on port 1080 to follow the emailed link.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using Galratix.Logic.User;
using Xunit;

namespace Galratix.Tests
{
    /// <summary>
    /// 网站：像浏览器一样经 HTTP 访问 run.sh test 启动的网站（GET 页面，再带着隐藏字段和 Session cookie 回发）
    /// </summary>
    public class SiteTests
    {
        const string Site = "http://127.0.0.1:8080/";
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own cookie container
        /// and session; a session cookie set by one request, such as the captcha image, is sent
        /// with later postbacks.
        /// </summary>
        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        string Get(string page)
        {
            // Blocks on the task; GetStringAsync throws on a non-success status, which fails the
            // test.
            return client.GetStringAsync(Site + page).Result;
        }

        /// <summary>
        /// fields must hold an even number of strings, each name followed by its value.
        /// </summary>
        HttpResponseMessage PostBack(string page, string html, params string[] fields)
        {
            List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
            // Only matches hidden inputs written in exactly this attribute order whose names start
            // with two underscores, such as __VIEWSTATE; any other hidden input is not posted
            // back.
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            {
                // The page HTML-encodes the value attribute, so it is decoded before being posted
                // back as raw form data.
                form.Add(new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)));
            }
            for (int i = 0; i < fields.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            }
            // The default handler follows redirects, so the response may belong to a later page;
            // callers read RequestMessage.RequestUri to see where it ended.
            return client.PostAsync(Site + page, new FormUrlEncodedContent(form)).Result;
        }

        string PostBackText(string page, params string[] fields)
        {
            // Fetches the page first, so the posted hidden state comes from a fresh copy of that
            // same page.
            return PostBack(page, Get(page), fields).Content.ReadAsStringAsync().Result;
        }

        static string AddMember(string password)
        {
            // "s" plus 8 hex characters from a new Guid, e.g. "s3f9a01bc", which keeps names and
            // emails unique between runs.
            string name = "s" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.True(new Users().adusers(name + "@example.com", name, password, new DateTime(1990, 7, 15), 2));
            return name;
        }

        [Fact]
        public void RegistrationRefusesEachWrongField()
        {
            string taken = AddMember("secret1");
            string page = Get("userReg.aspx");
            // Requesting the image stores a code in the session, so "WRONG" is compared against a
            // real code.
            Get("generateValidCode.aspx");
            // Each value trips one check: taken email, taken nickname, no birthday chosen and
            // wrong captcha.
            string text = PostBack("userReg.aspx", page, "email", taken + "@example.com", "friendname", taken,
                "pass1", "123", "pass2", "123", "sex", "1",
                "validcode", "WRONG", "Button1", "注册").Content.ReadAsStringAsync().Result;
            Assert.Contains("Email已经占用！", text);
            Assert.Contains("昵称已经占用！", text);
            Assert.Contains("请先输入密码，再输入确认密码！", text);
            Assert.Contains("请选择您的生日！", text);
            Assert.Contains("验证码不正确", text);
        }

        [Fact]
        public void RegistrationChecksAsYouTypeAndFillsTheDays()
        {
            string taken = AddMember("secret1");
            // No Button1 is sent, so this posts the fields as an auto-postback would; year 2020 is
            // a leap year, so February should list 29 days.
            string text = PostBackText("userReg.aspx", "email", taken + "@example.com", "friendname", taken,
                "DropDownList1", "2020", "DropDownList2", "2");
            Assert.Contains("Email已经占用！", text);
            Assert.Contains("昵称已经占用！", text);
            // Singleline lets . cross line breaks; the lazy match stops at the first closing tag.
            string days = Regex.Match(text, "<select name=\"DropDownList3\".*?</select>", RegexOptions.Singleline).Value;
            Assert.Equal(29, Regex.Matches(days, "<option").Count);
        }

        [Fact]
        public void RegistrationServiceAnswers()
        {
            string taken = AddMember("secret1");
            // The service answers "1" for a taken value and "0" for a free one.
            Assert.Equal("1", Get("CommonPage/regUser.aspx?type=email&value=" + taken + "@example.com"));
            Assert.Equal("0", Get("CommonPage/regUser.aspx?type=email&value=free" + taken + "@example.com"));
            Assert.Equal("1", Get("CommonPage/regUser.aspx?type=friendname&value=" + taken));
            Assert.Equal("0", Get("CommonPage/regUser.aspx?type=friendname&value=free" + taken));
            // A wrong code answers "1" both before and after a captcha code exists in the session.
            Assert.Equal("1", Get("CommonPage/regUser.aspx?type=validcode&value=wrong"));
            Get("generateValidCode.aspx");
            Assert.Equal("1", Get("CommonPage/regUser.aspx?type=validcode&value=wrong"));
            // 密码在请求正文里，不在地址里
            Assert.Equal("-100001", client.PostAsync(Site + "CommonPage/regUser.aspx?type=reg&value=&email=n" + taken + "@example.com&friendname=n" + taken
                + "&realname=&sex=1&birthday=1990-07-15&validcode=wrong", new FormUrlEncodedContent(new Dictionary<string, string> { { "password", "secret1" } }))
                .Result.Content.ReadAsStringAsync().Result);
            // The rejected registration must not have stored the member.
            Assert.False(new Users().mailExist("n" + taken + "@example.com"));
        }

        [Fact]
        public void CaptchaIsAPicture()
        {
            HttpResponseMessage response = client.GetAsync(Site + "generateValidCode.aspx").Result;
            Assert.Equal("image/png", response.Content.Headers.ContentType.MediaType);
            // The first four bytes of every PNG file are 0x89 followed by "PNG".
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, response.Content.ReadAsByteArrayAsync().Result.Take(4).ToArray());
        }

        [Fact]
        public void LoginRefusesAndThenShowsTheMembersHomePage()
        {
            string name = AddMember("secret1");
            Assert.Contains("请输入邮箱!", PostBackText("userLogin.aspx", "TextBox1", "", "TextBox2", "", "Button1", "登录"));
            Assert.Contains("登录失败,邮箱或密码错误!", PostBackText("userLogin.aspx", "TextBox1", name + "@example.com", "TextBox2", "wrong1", "Button1", "登录"));

            HttpResponseMessage home = PostBack("userLogin.aspx", Get("userLogin.aspx"), "TextBox1", name + "@example.com", "TextBox2", "secret1", "Button1", "登录");
            // The successful login redirects, so the final request address shows the member's home
            // page.
            Assert.EndsWith("/userfrist.aspx", home.RequestMessage.RequestUri.AbsolutePath);
            string text = home.Content.ReadAsStringAsync().Result;
            Assert.Contains(name + "@example.com", text);
            Assert.Contains("value=\"" + name + "\"", text);
            Assert.Contains("images/userStatus/defaultFace.png", text);
            // Option value 2 is selected, matching the last argument given to adusers.
            Assert.Contains("<option selected=\"selected\" value=\"2\">女</option>", text);
            Assert.Contains("<input id=\"signIsVisiable\" type=\"checkbox\" name=\"signIsVisiable\" checked=\"checked\" />", text);
        }

        [Fact]
        public void VisitorIsSentToLogIn()
        {
            string text = Get("userfrist.aspx");
            Assert.Contains("alert('您没有登录！')", text);
            Assert.Contains("userlogin.aspx", text);
        }

        [Fact]
        public void ForgottenPasswordMailResetsThePassword()
        {
            Assert.Contains("输入的邮箱格式不正确！", PostBackText("forgotPass.aspx", "TextBox1", "nobody", "Button1", "发送密码重置邮件"));
            Assert.Contains("此邮箱不存在，请检出你的输入！", PostBackText("forgotPass.aspx", "TextBox1", "nobody@example.com", "Button1", "发送密码重置邮件"));

            string name = AddMember("secret1");
            Assert.Contains("密码重置邮件已经成功发送！", PostBackText("forgotPass.aspx", "TextBox1", name + "@example.com", "Button1", "发送密码重置邮件"));
            // The mail service returns a JSON array of messages, each with a "to" list of objects
            // holding "address"; Single fails unless exactly one mail went to this member.
            string mail = new JavaScriptSerializer().Deserialize<ArrayList>(client.GetStringAsync("http://127.0.0.1:1080/api/email").Result)
                .Cast<Dictionary<string, object>>()
                .Where(m => ((ArrayList)m["to"]).Cast<Dictionary<string, object>>().Any(to => (string)to["address"] == name + "@example.com"))
                .Select(m => (string)m["text"]).Single();
            string link = Regex.Match(mail, @"http://\S+pass_activate\.aspx\?code=\w+").Value;
            string page = client.GetStringAsync(link).Result;
            // Adding 5, the length of "code=", leaves only the code.
            string code = link.Substring(link.IndexOf("code=") + 5);
            Assert.Contains("value=\"" + code + "\"", page);

            // Reuses the page fetched from the link, so the hidden fields belong to that request.
            Assert.Contains("两次密码输入不一致", PostBack("pass_activate.aspx", page, "TextBox1", code, "TextBox2", "secret2", "TextBox3", "secret3", "Button1", "重置密码").Content.ReadAsStringAsync().Result);
            // PostBackText fetches pass_activate.aspx without a code in its address.
            Assert.Contains("您的验证码不正确或已过期", PostBackText("pass_activate.aspx", "TextBox1", "wrongcode", "TextBox2", "secret2", "TextBox3", "secret2", "Button1", "重置密码"));
            Assert.Contains("alert('您的密码已经重置成功", PostBack("pass_activate.aspx", page, "TextBox1", code, "TextBox2", "secret2", "TextBox3", "secret2", "Button1", "重置密码").Content.ReadAsStringAsync().Result);
            // Logging in with the new password proves the reset was stored.
            Assert.Equal("/userfrist.aspx", PostBack("userLogin.aspx", Get("userLogin.aspx"), "TextBox1", name + "@example.com", "TextBox2", "secret2", "Button1", "登录").RequestMessage.RequestUri.AbsolutePath);
        }

        [Theory]
        [InlineData("userPanel.aspx", "我的资料")]
        [InlineData("userTop.aspx", "用户中心")]
        [InlineData("userMenu.aspx", "留言板")]
        [InlineData("userMain.aspx", "用户中心")]
        [InlineData("messageboard.aspx", "留言板（第1组）")]
        [InlineData("mess.aspx", "form1")]
        public void UserCentreAndMessageBoardPagesOpen(string page, string shows)
        {
            // Each page only has to contain its marker text.
            Assert.Contains(shows, Get(page));
        }

        [Fact]
        public void MachinePageListsYearsMonthsAndDays()
        {
            string text = Get("machinePage.aspx");
            // Matches only options without a selected attribute.
            MatchCollection options = Regex.Matches(text, "<option value=\"(\\d+)\">");
            // Years 2005 down to 1901 give 2005 − 1901 + 1 = 105, then 12 months and 31 days.
            Assert.Equal(105 + 12 + 31, options.Count);
            Assert.Equal("2005", options[0].Groups[1].Value);
            // Years run in descending order, so index 104 is the last year.
            Assert.Equal("1901", options[104].Groups[1].Value);
        }
    }
}
