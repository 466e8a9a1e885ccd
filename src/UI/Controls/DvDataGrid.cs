using System;
using System.Windows.Forms;
using Peldenia.UI.Theme.Interface;
using Peldenia.UI.Enumeration;
using Peldenia.Tool;

namespace Peldenia.UI.Controls
{
    /// <summary>DvDataGrid 정렬 상태 Enum</summary>
    public enum DvDataGridColumnSortState
    {
        /// <summary>NONE</summary>
        NONE,
        /// <summary>ASC</summary>
        ASC,
        /// <summary>DESC</summary>
        DESC
    }

    /// <summary>DvDataGrid 선택 모드 Enum</summary>
    public enum DvDataGridSelectionMode
    {
        /// <summary>NONE</summary>
        NONE,
        /// <summary>SELECTOR - 행, 열 셀렉션</summary>
        SELECTOR,
        /// <summary>SINGLE_ROW - 행 단위 셀렉션</summary>
        SINGLE_ROW,
        /// <summary>MULTI_ROW - 행 다중 셀렉션</summary>
        MULTI_ROW
    }
}
