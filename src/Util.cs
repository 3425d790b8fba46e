using System;

namespace ReSpeller
{
    public static class Util
    {
        /// <summary>
        /// Extension shorthand: "{0}+{1}".F(1, 2) yields "1+2" via String.Format.
        /// </summary>
        public static String F(this String s, params object[] args)
        {
            return String.Format(s, args);
        }
    }
}
