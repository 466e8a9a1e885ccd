using System;
using System.Net.Sockets;
using System.IO.Ports;
using Peldenia.Tool;

namespace Peldenia.Communication.Mitsubishi
{
    /// <summary>FX 기능 Enum</summary>
    public enum FXFunc
    {
        /// <summary>NONE</summary>
        None,
        /// <summary>BitRead - "M",start</summary>
        BitRead,
        /// <summary>WordRead - "***D"</summary>
        WordRead,
        /// <summary>BitWrite - "M".start,off/on</summary>
        BitWrite,
        /// <summary>WordWrite - "D",start,data</summary>
        WordWrite
    }
}
