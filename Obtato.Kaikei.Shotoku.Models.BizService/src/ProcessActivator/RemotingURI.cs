namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    using System;

    /// <summary>
    /// Remoting通信時に使用するURIの表現
    /// </summary>
    [Serializable]
    internal class RemotingURI
    {
        /// <summary>
        /// ポート名を取得する
        /// </summary>
        internal readonly string PortName;

        /// <summary>
        /// オブジェクト名を取得する
        /// </summary>
        internal readonly string ObjectName;

        /// <summary>
        /// Remoting通信時に使用するURIの表現
        /// </summary>
        /// <param name="portName">ポート名</param>
        /// <param name="typeName">型名</param>
        public RemotingURI(String portName, String typeName)
        {
            this.PortName = portName;
            // When built from a Type, the object name is the type's full name, namespace included.
            this.ObjectName = typeName;
        }

        /// <summary>
        /// Remoting通信時に使用するURIの表現
        /// </summary>
        /// <param name="portName">ポート名</param>
        /// <param name="type">型</param>
        public RemotingURI(String portName, Type type)
            : this(portName, type.FullName)
        {
        }

        /// <summary>
        /// チャンネルのURIを取得します
        /// </summary>
        internal String ChannelURI
        {
            get { return "ipc://" + this.PortName; }
        }

        /// <summary>
        /// オブジェクトのURIを取得します
        /// </summary>
        internal String ObjectURI
        {
            // Recomputed on each access from the readonly fields.
            get { return this.ChannelURI + "/" + this.ObjectName; }
        }
    }

    /// <summary>
    /// Generic shortcut whose object name is typeof(T).FullName.
    /// </summary>
    [Serializable]
    internal class RemotingURI<T> : RemotingURI
    {
        public RemotingURI(String portName)
            : base(portName, typeof(T))
        {
        }
    }
}
