namespace FenviRex.Utilities
{
    public static class StringUtils
    {
        // Characters Windows does not allow in a file name, less '\', which separates sub-folders.
        private const string InvalidFileNameChars = "<>:\"/|?*";

        /// <summary>Replaces each character Windows does not allow in a file name with '_'.</summary>
        public static string PrepareFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return fileName;
            char[] chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] < ' ' || InvalidFileNameChars.IndexOf(chars[i]) >= 0)
                    chars[i] = '_';
            }
            return new string(chars);
        }
    }
}
