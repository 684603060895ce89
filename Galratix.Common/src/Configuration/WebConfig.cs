using System.Configuration;

namespace Galratix.Common.Configuration
{
    /// <summary>
    /// 读取配置文件(Web.config / App.config)中的设置
    /// </summary>
    public class WebConfig
    {
        /// <summary>
        /// 数据库连接字符串：connectionStrings 中名为 ConnectionString 的一项
        /// </summary>
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString; }
        }
    }
}
