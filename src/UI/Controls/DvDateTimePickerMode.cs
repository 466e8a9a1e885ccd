using System;
using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Controls
{
    /// <summary>DvDateTimePicker 조회 모드 Enum</summary>
    public enum DvDateTimePickerMode
    {
        /// <summary>DATE</summary>
        DATE,
        /// <summary>DATETIME</summary>
        DATETIME
    }
}
