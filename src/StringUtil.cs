/*
 * Joins any number of values into one string with a StringBuilder, with one overload for strings
 * and one for objects.
 */
using System.Text;

/// <summary>
/// 拼接字符辅助类
/// </summary>
public class StringUtil
{
    /// <summary>
    /// 字符串拼接
    /// 例：Append("hello","world")
    /// </summary>
    /// <param name="args">拼接的字符</param>
    /// <returns></returns>
    public static string Append(params string[] args)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < args.Length; i++)
        {
            sb.Append(args[i]);
        }
        return sb.ToString();
    }
    /// <summary>
    /// Each argument goes through StringBuilder.Append(object), which appends its ToString text and
    /// appends nothing for null.
    /// </summary>
    public static string Append(params object[] args)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < args.Length; i++)
        {
            sb.Append(args[i]);
        }
        return sb.ToString();
    }
}
