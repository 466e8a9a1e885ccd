using System;
using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Theme.Interface;
using Peldenia.UI.Enumeration;

namespace Peldenia.UI.Controls
{
    /// <summary>입력 타입 종류 Enum</summary>
    public enum DvInputTypeKinds
    {
        /// <summary>숫자</summary>
        NUMBER,
        /// <summary>소숫점</summary>
        FLOATING,
        /// <summary>텍스트</summary>
        TEXT,
        /// <summary>HEX</summary>
        HEX,
        /// <summary>ENG_NUM</summary>
        ENG_NUM
    }
}
