using System;
using Peldenia.Tool;

namespace Peldenia.UI.Enumeration
{
    /// <summary>DvDrawMode 설정 Enum </summary>
    public enum DvDrawMode
    {
        /// <summary>LOCAL</summary>
        LOCAL,
        /// <summary>THEME</summary>
        THEME
    }
}
