/*
 * Exposes a MarshalByRefObject over a named IPC channel for as long as the Publisher lives. The
 * constructor registers the channel and marshals the object under ProcessHost's full type name.
 * Dispose disconnects the object and then unregisters the channel.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using Obtato.Kaikei.Logger;
using log4net;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    class Publisher : IDisposable
    {
        /// <summary>
        /// ログ機能を取得します。
        /// </summary>
        private static readonly ILog log = Logger.Logger.GetLogger();

        private readonly IpcChannel _channel;
        private readonly ObjRef _objref;
        private readonly MarshalByRefObject _registee;
        private bool _disposed;

        public Publisher(MarshalByRefObject registee, string portName)
        {
            _registee = registee;
            _channel = new IpcChannel(portName);
            ChannelServices.RegisterChannel(_channel, false);
            // This object name must match the one ProcessClient builds with
            // RemotingURI<ProcessHost>.
            _objref = RemotingServices.Marshal(_registee, typeof(ProcessHost).FullName);
            log.InfoFormat("published {0} at port {1}", registee, portName);
        }

        ~Publisher()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The object is disconnected before the channel is unregistered, so remote proxies
                // can no longer reach it.
                RemotingServices.Disconnect(_registee);
                log.InfoFormat("unpublished {0}", _registee);

                try
                {
                    // A RemotingException during unregistration is ignored, so disposal always
                    // completes, including from the finalizer.
                    ChannelServices.UnregisterChannel(_channel);
                }
                catch (RemotingException)
                {
                }

                _disposed = true;
            }
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
