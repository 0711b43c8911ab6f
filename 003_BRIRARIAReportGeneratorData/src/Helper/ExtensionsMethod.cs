using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace BRIRARIA.ReportGenerator.Data.Helper
{
    public static class ExtensionsMethod
    {
        /// <summary>
        /// The folder the application runs from, without a trailing separator, joined with the
        /// given relative path when one is given.
        /// </summary>
        public static string GetInstallPath(string relativePath)
        {
            var installPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return string.IsNullOrEmpty(relativePath) ? installPath : Path.Combine(installPath, relativePath);
        }

        /// <summary>
        /// A copy made by serializing and reading back; null stays null.
        /// </summary>
        public static T DeepClone<T>(this T source)
        {
            if (source == null)
                return default(T);
            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, source);
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
