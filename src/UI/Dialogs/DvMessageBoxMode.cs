using System;
using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Dialogs
{
    /// <summary>DvMessageBox 모드 Enum</summary>
    public enum DvMessageBoxMode
    {
        /// <summary>Ok</summary>
        OK,
        /// <summary>OkCancel</summary>
        OkCancel,
        /// <summary>YesNo</summary>
        YesNo,
        /// <summary>YesNoCancel</summary>
        YesNoCancel
    }
}
