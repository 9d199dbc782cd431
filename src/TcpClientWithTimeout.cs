using System;
using System.Net.Sockets;

namespace ScreenControl
{
    /// <summary>
    /// Opens a TCP connection that gives up after a set time instead of the system's long wait.
    /// </summary>
    public class TcpClientWithTimeout
    {
        private string hostname;
        private int port;
        private int timeout_milliseconds;

        public TcpClientWithTimeout(string hostname, int port, int timeout_milliseconds)
        {
            this.hostname = hostname;
            this.port = port;
            this.timeout_milliseconds = timeout_milliseconds;
        }

        /// <summary>
        /// Returns the connected client, or throws when the connection is refused or not made in
        /// time.
        /// </summary>
        public TcpClient Connect()
        {
            TcpClient client = new TcpClient();
            IAsyncResult result = client.BeginConnect(hostname, port, null, null);
            if (!result.AsyncWaitHandle.WaitOne(timeout_milliseconds))
            {
                client.Close();
                throw new TimeoutException(string.Format("Connect to {0}:{1} timed out", hostname, port));
            }
            client.EndConnect(result);
            return client;
        }
    }
}
