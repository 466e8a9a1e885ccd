using System;
using System.IO.Ports;
using System.Net.Sockets;
using Peldenia.Tool;

namespace Peldenia.Communication.LS
{
    /// <summary>MasterK 기능 Enum</summary>
    public enum MasterKFunc
    {
        /// <summary>NONE</summary>
        NONE,
        /// <summary>READ_SINGLE - %MW1.0</summary>
        READ_SINGLE,
        /// <summary>READ_BLOCK - MW1/10</summary>
        READ_BLOCK,
        /// <summary>WRITE_SINGLE - %MW1.0</summary>
        WRITE_SINGLE,
        /// <summary>WRITE_BLOCK - MW1/10</summary>
        WRITE_BLOCK
    }
}
