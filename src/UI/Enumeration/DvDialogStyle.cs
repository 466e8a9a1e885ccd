using System;

namespace Peldenia.UI.Enumeration
{
    /// <summary>DvDialog 종류 Enum</summary>
    public enum DvDialogStyle
    {
        /// <summary>DEFAULT</summary>
        DEFAULT,
        /// <summary>FLAT</summary>
        FLAT,
        /// <summary>ALPHA</summary>
        ALPHA
    }
}
