/*
 * Builds remoting addresses for the IPC channel from a port name and an object name. When the
 * address is built from a type, the object name is that type's full name.
 */
using System;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// リモートサーバを識別するのに使用するオブジェクトです。
    /// </summary>
    [Serializable]
    class RemotingURI
    {
        internal readonly string PortName;
        internal readonly string ObjectName;

        public RemotingURI(string portName, string typeName)
        {
            PortName = portName;
            ObjectName = typeName;
        }
        public RemotingURI(string portName, Type type)
            : this(portName, type.FullName)
        {
        }

        internal string ChannelURI
        {
            get { return "ipc://" + PortName; }
        }

        internal string ObjectURI
        {
            get { return ChannelURI + "/" + ObjectName; }
        }
    }

    /// <summary>
    /// リモートサーバの型情報を内包してインスタンス化する型を識別するのに使われるオブジェクトです。
    /// </summary>
    /// <typeparam name="T">公開する型</typeparam>
    [Serializable]
    class RemotingURI<T> : RemotingURI
    {
        /// <summary>
        /// Uses the full name of T as the object name.
        /// </summary>
        public RemotingURI(string portName)
            : base(portName, typeof(T))
        {
        }
    }
}
