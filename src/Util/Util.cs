/*
 * F is an extension method that formats the receiver with string.Format and the given arguments.
 */
namespace ReSpeller.Util
{
  public static class Util
  {
    public static string F(this string s, params object[] args)
    {
      return string.Format(s, args);
    }
  }
}
