/*
 * Six ApplicationException subclasses, each built from one detail string that its constructor puts
 * in quotation marks after a fixed Chinese prefix containing an HTML <br> break. Message and
 * MessageDataDeal throw four of them, passing the caught exception's message, sometimes prefixed
 * with the failing method's name.
 */
using System;

namespace Galratix.Logic.MessageBoard
{
	public class SqlconnectionException : System.ApplicationException
	{
		public SqlconnectionException(string ex)
			: base("数据库连接失败，请联系管理员:<br>这是本次错误的详细信息‘" + ex + "’")
		{

		}
	}
	public class MessBigPageException : System.ApplicationException
	{
		public MessBigPageException(string ex)
			: base("分页失败，请联系管理员:<br>这是本次错误的详细信息‘" + ex + "’")
		{

		}
	}
	public class MessageDataDealException : System.ApplicationException
	{
		public MessageDataDealException(string ex)
			: base("发生错误，请联系管理员:<br>这是本次的错误信息：‘" + ex + "’")
		{

		}
	}
	public class MessParamAddException : System.ApplicationException
	{
		public MessParamAddException(string ex)
			: base("参数添加失败，请联系管理员:<br>这是本次错误的详细信息‘" + ex + "’")
		{

		}
	}
	public class HtmlException : System.ApplicationException
	{
		public HtmlException(string ex)
			: base("html生成出错:<br>这是本次错误的详细信息‘" + ex + "’")
		{

		}
	}
	public class ParamReturnException : System.ApplicationException
	{
		public ParamReturnException(string ex)
			: base("参数返回失败，请联系管理员:<br>这是本次错误的详细信息‘" + ex + "’")
		{

		}
	}
}
