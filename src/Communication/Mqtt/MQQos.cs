using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO.Ports;
using Peldenia.Tool;
using Peldenia.Communication.Mqtt;

namespace Peldenia.Communication.Mqtt
{
    /// <summary>MQTT QOS 레벨 Enum</summary>
    public enum MQQos : byte
    {
        /// <summary>최소한 한 번</summary>
        LeastOnce = 1,
        /// <summary>최대한 한 번</summary>
        MostOnce = 0,
        /// <summary>정확히 한 번</summary>
        ExactlyOnce = 2,
        /// <summary>Granted Failure</summary>
        GrantedFailure = 128
    }
}
