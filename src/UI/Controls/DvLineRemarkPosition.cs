using System;
using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Controls
{
    /// <summary>DvBarGraphH Remark 위치 Enum</summary>
    public enum DvLineRemarkPosition
    {
        /// <summary>LEFT</summary>
        LEFT,
        /// <summary>RIGHT</summary>
        RIGHT
    }
}
