/*
 * Reads and writes key-value entries in one INI file, whose path is fixed at construction, through
 * the NativeTool profile-string calls; ExistsINI checks only that the file is present.
 */
using System;
using System.Text;
using Peldenia.Tool;

namespace Peldenia.Datas
{
    public class INI
    {
        #region Public
        // Property
        public String Path { get; private set; }
        // Constructor
        public INI(String Path)
        {
            this.Path = Path;
        }
        // Method
        public void DeleteSection(string strSection)
        {
            NativeTool.WritePrivateProfileString(strSection, null, null, Path);
        }
        public bool ExistsINI()
        {
            return System.IO.File.Exists(Path);
        }
        public void Write(String Section, String Key, String Value)
        {
            NativeTool.WritePrivateProfileString(Section, Key, Value, Path);
        }
        public String Read(string Section, string Key)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            // Reads into a 255-character buffer with an empty default, so a missing key gives an
            // empty string and longer values come back cut short.
            NativeTool.GetPrivateProfileString(Section, Key, "", temp, 255, Path);
            return temp.ToString();
        }
        #endregion
    }
}
