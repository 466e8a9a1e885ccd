using System;
using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Dialogs
{
    /// <summary>DvInputBox 입력 타입 Enum</summary>
    public enum DvInputBoxType
    {
        /// <summary>TEXT</summary>
        TEXT,
        /// <summary>BYTE</summary>
        BYTE,
        /// <summary>SHORT</summary>
        SHORT,
        /// <summary>USHORT</summary>
        USHORT,
        /// <summary>INT</summary>
        INT,
        /// <summary>UINT</summary>
        UINT,
        /// <summary>LONG</summary>
        LONG,
        /// <summary>ULONG</summary>
        ULONG,
        /// <summary>FLOAT</summary>
        FLOAT,
        /// <summary>DOUBLE</summary>
        DOUBLE,
        /// <summary>DECIMAL</summary>
        DECIMAL
    }
}
