using System.IO;

namespace FenviRex.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>An unused path beside the file for a temporary copy of it.</summary>
        public static string GetFileTempName(string fullPath)
        {
            string tempPath = fullPath + ".tmp";
            for (int i = 1; File.Exists(tempPath); i++)
                tempPath = fullPath + "." + i + ".tmp";
            return tempPath;
        }
    }
}
