/*
 * Gives the program's base directory with trailing backslashes and slashes trimmed, so callers
 * append their own separator.
 */
using System;

namespace SerialDebug
{
    /// <summary>
    /// 程序的公共信息
    /// </summary>
    public static class AppMod
    {
        /// <summary>
        /// 程序运行的目录，末尾不带分隔符
        /// </summary>
        public static string Rootpath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
        }
    }
}
