using System;
using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Dialogs
{
    /// <summary>데이터 입력 종류 Enum</summary>
    public enum KeyboardMode
    {
        /// <summary>한글</summary>
        KOR,
        /// <summary>영문</summary>
        ENG,
        /// <summary>숫자</summary>
        NUM,
        /// <summary>기호</summary>
        SYM
    }
}
