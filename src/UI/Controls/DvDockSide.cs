using System;

namespace Peldenia.UI.Controls
{
    /// <summary>DvDockSide 위치 Enum</summary>
    public enum DvDockSide
    {
        /// <summary>Left</summary>
        Left,
        /// <summary>Right</summary>
        Right
    }
}
