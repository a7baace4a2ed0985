/*
 * Builds the program's display title from the assembly's own title attribute and version, read
 * anew on each access, for the About dialog and the window caption.
 */
using System;
using System.Reflection;

namespace AWG
{
    internal static class Constants
    {
        /// <summary>
        /// The assembly's title and version, e.g. "Brarelor Weather Generator v1.0.0".
        /// </summary>
        public static string AssemblyTitleWithVersion {
            get {
                Assembly assembly = typeof(Constants).Assembly;
                AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
                Version version = assembly.GetName().Version;
                return string.Format("{0} v{1}.{2}.{3}", title.Title, version.Major, version.Minor, version.Build);
            }
        }
    }
}
