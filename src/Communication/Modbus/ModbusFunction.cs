using System;
using System.Net.Sockets;
using System.IO.Ports;
using Peldenia.Tool;

namespace Peldenia.Communication.Modbus
{
    /// <summary>MODBUS 기능 수행 코드 Enum</summary>
    public enum ModbusFunction
    {
        /// <summary>1 : Bit Read</summary>
        BITREAD_F1 = 1,
        /// <summary>2 : Bit Read</summary>
        BITREAD_F2 = 2,
        /// <summary>3 : Word Read</summary>
        WORDREAD_F3 = 3,
        /// <summary>4 : Word Read</summary>
        WORDREAD_F4 = 4,
        /// <summary>5 : Bit Write</summary>
        BITWRITE_F5 = 5,
        /// <summary>6 : Word Write</summary>
        WORDWRITE_F6 = 6,
        /// <summary>15 : Multi Bit Write</summary>
        MULTIBITWRITE_F15 = 15,
        /// <summary>16 : Multi Word Write</summary>
        MULTIWORDWRITE_F16 = 16,
        /// <summary>26 : Word Bit Set</summary>
        WORDBITSET_F26 = 26
    }
}
