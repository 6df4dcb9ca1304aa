using System.IO;

namespace FenviRex.Utilities
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path) => Directory.Exists(path);

        /// <summary>Creates the folder and every missing folder above it.</summary>
        public static void CreateDirectory(string path) => Directory.CreateDirectory(path);

        /// <summary>Deletes the file, read-only or not; a missing file is no error.</summary>
        public static void DeleteFile(string path)
        {
            if (!File.Exists(path))
                return;
            File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
            File.Delete(path);
        }

        /// <summary>Copies over an existing target and keeps the source's creation and write times.</summary>
        public static void CopyFile(string source, string dest)
        {
            File.Copy(source, dest, true);
            File.SetCreationTime(dest, File.GetCreationTime(source));
            File.SetLastWriteTime(dest, File.GetLastWriteTime(source));
        }
    }
}
