using System;
using System.Windows.Forms;
using Peldenia.Tool;

namespace Peldenia.UI.Enumeration
{
    /// <summary>아이콘과 텍스트의 위치 설정 Enum</summary>
    public enum DvTextIconAlignment
    {
        /// <summary>좌측 아이콘, 우측 텍스트</summary>
        LR_IconText,
        /// <summary>상단 아이콘, 하단 텍스트</summary>
        TB_IconText
    }
}
