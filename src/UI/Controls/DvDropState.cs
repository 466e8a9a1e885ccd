using System;
using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme.Interface;
using Peldenia.UI.Dialogs;

namespace Peldenia.UI.Controls
{
    /// <summary>DvDropDown 상태 Enum</summary>
    public enum DvDropState
    {
        /// <summary>Closed</summary>
        Closed,
        /// <summary>Closing</summary>
        Closing,
        /// <summary>Dropping</summary>
        Dropping,
        /// <summary>Dropped</summary>
        Dropped
    }
}
