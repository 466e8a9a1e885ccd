using System;
using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Controls
{
    /// <summary>DvNumberBox 모드 Enum</summary>
    public enum DvNumberBoxMode
    {
        /// <summary>UpDown</summary>
        UpDown,
        /// <summary>LeftRight</summary>
        LeftRight
    }
}
