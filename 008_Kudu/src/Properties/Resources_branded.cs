using System.IO;

namespace Kudu.Properties
{
    /// <summary>
    /// The brand the program is shipped under: the names in window titles, the registry and the
    /// user's folders, and the build it reports.
    /// </summary>
    internal static class Resources_branded
    {
        /// <summary>
        /// With ProgramName, names the program's registry key SOFTWARE\CompanyName\ProgramName.
        /// </summary>
        internal static string CompanyName
        {
            get { return "MeltaFen"; }
        }

        internal static string ProgramName
        {
            get { return "Cynoren 4"; }
        }

        /// <summary>
        /// The version of this assembly, for example "4.0.1234.0".
        /// </summary>
        internal static string BuildNumber
        {
            get { return typeof(Resources_branded).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// The about window's copyright line: the year this build was made, the company and the
        /// program in place of the caption's tokens.
        /// </summary>
        internal static string Copyright
        {
            get
            {
                return Strings.Strings.about_copyright_caption
                    .Replace("%year%", File.GetLastWriteTime(typeof(Resources_branded).Assembly.Location).Year.ToString())
                    .Replace("%author%", CompanyName)
                    .Replace("%product_name%", ProgramName);
            }
        }
    }
}
