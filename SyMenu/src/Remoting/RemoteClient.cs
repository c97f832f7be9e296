/*
 * Lets a starting process talk to an instance that is already running, over an IPC remoting
 * channel. Each public call registers a fresh client channel and gets a proxy for the other
 * instance's RemoteProxy at an ipc address built from RemoteHelper's channel name. It then sends
 * one command string. Any failure, such as no instance listening, is swallowed and reported as
 * false.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting;

namespace SyMenu.Remoting
{
    /// <summary>
    /// http://www.codeproject.com/KB/dotnet/RemotingChannels.aspx
    /// </summary>
    public class RemoteClient : IDisposable
    {
        public RemoteClient()
        {

        }

        public Boolean Show()
        {
            return ExecuteCommand("show");
        }

        public Boolean IsPreviousInstanceRunning()
        {
            return ExecuteCommand("ping");
        }

        private Boolean ExecuteCommand(String command)
        {
            Boolean result = false;

            try
            {
                //unregister all channels
                UnregisterChannel();

                //create ipc channel for remote call
                IpcClientChannel ipcChannel = new IpcClientChannel();
                ChannelServices.RegisterChannel(ipcChannel, false);

                RemoteProxy proxy = (RemoteProxy)Activator.GetObject(typeof(RemoteProxy), string.Format("ipc://{0}/proxy", RemoteHelper.GetChannelName()));

                result = proxy.ExecuteCommand(command);

            }
            catch { }

            return result;
        }

        private void UnregisterChannel()
        {
            // Only the first registered channel is removed, both before each call and on Dispose.
            // This keeps a repeated call from registering a second client channel beside the one
            // left by the previous call.
            if (ChannelServices.RegisteredChannels.Length > 0)
            {
                ChannelServices.UnregisterChannel(ChannelServices.RegisteredChannels[0]);
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            UnregisterChannel();
        }

        #endregion
    }
}
