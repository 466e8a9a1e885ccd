namespace Peldenia.UI.Enumeration
{
    /// <summary>DvContentAlignment</summary>
    public enum DvContentAlignment
    {
        /// <summary>TopLeft</summary>
        TopLeft,
        /// <summary>TopCenter</summary>
        TopCenter,
        /// <summary>TopRight</summary>
        TopRight,
        /// <summary>MiddleLeft</summary>
        MiddleLeft,
        /// <summary>MiddleCenter</summary>
        MiddleCenter,
        /// <summary>MiddleRight</summary>
        MiddleRight,
        /// <summary>BottomLeft</summary>
        BottomLeft,
        /// <summary>BottomCenter</summary>
        BottomCenter,
        /// <summary>BottomRight</summary>
        BottomRight
    }
}
