/*
 * Copies an embedded resource of the executing assembly to a file on disk, creating the file or
 * overwriting an existing one.
 */
using System;
using System.IO;

namespace selvonex.Utils
{
    internal static class ResourceExtractor
    {
        public static void ExtractResourceToFile(String resourceName, String filename)
        {
            using (System.IO.Stream  resStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            using(FileStream fileStream = new FileStream(filename, FileMode.Create))
            {
                // The buffer is sized to the whole stream, so the resource is held in memory at
                // once before writing.
                var bytes = new byte[resStream.Length];
                resStream.Read(bytes, 0, bytes.Length);
                fileStream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
