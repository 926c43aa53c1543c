/*
 * Returns the version number of the executing assembly as text, through reflection.
 */
using System;
using System.Reflection;

namespace TELTANEX.VELROVEL.ACP32
{
    public class VersionsInfo
    {
        public VersionsInfo()
        {
        }

        public static string Version()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
