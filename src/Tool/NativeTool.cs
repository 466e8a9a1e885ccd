using System.Runtime.InteropServices;
using System.Text;

namespace Peldenia.Tool
{
    /// <summary>
    /// Windows private-profile (INI file) calls, as kernel32 exports them.
    /// </summary>
    public class NativeTool
    {
        /// <summary>
        /// Writes Value under Key in Section; a null Value deletes the key, a null Key the whole
        /// section.
        /// </summary>
        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileString(string Section, string Key, string Value, string FilePath);

        /// <summary>
        /// Copies the value of Key in Section, or Default, into RetVal, cut to Size - 1
        /// characters; returns the count copied.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
    }
}
