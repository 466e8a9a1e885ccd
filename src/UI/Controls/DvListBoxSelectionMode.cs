using System;
using System.Windows.Forms;
using Peldenia.UI.Theme.Interface;
using Peldenia.UI.Enumeration;
using Peldenia.Tool;

namespace Peldenia.UI.Controls
{
    /// <summary>DvListBox 선택 모드 Enum</summary>
    public enum DvListBoxSelectionMode
    {
        /// <summary>NONE</summary>
        NONE,
        /// <summary>SINGLE - 단일 선택</summary>
        SINGLE,
        /// <summary>MULTI - 다중 선택</summary>
        MULTI
    }
}
