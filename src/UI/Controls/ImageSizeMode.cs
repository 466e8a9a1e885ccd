using System;
using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Theme.Interface;
using System.Drawing.Drawing2D;

namespace Peldenia.UI.Controls
{
    /// <summary>이미지 사이즈 조절 Enum</summary>
    public enum ImageSizeMode
    {
        /// <summary>원본 유지</summary>
        ORIGINAL,
        /// <summary>이미지 늘림</summary>
        STRETCH,
        /// <summary>원본 비율 유지</summary>
        ZOOM
    }
}
