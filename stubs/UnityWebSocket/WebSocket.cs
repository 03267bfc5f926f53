// Stand-in for the UnityWebSocket package: a web socket client over System.Net.WebSockets whose
// events are raised on the main thread, as the package does.
using System;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace UnityWebSocket
{
    public class OpenEventArgs : EventArgs
    {
    }

    public class CloseEventArgs : EventArgs
    {
        public ushort Code { get; private set; }

        public CloseEventArgs(ushort code)
        {
            Code = code;
        }
    }

    public class ErrorEventArgs : EventArgs
    {
        public string Message { get; private set; }

        public ErrorEventArgs(string message)
        {
            Message = message;
        }
    }

    public class MessageEventArgs : EventArgs
    {
        public byte[] RawData { get; private set; }
        public bool IsBinary { get; private set; }
        public bool IsText { get { return !IsBinary; } }
        public string Data { get { return System.Text.Encoding.UTF8.GetString(RawData); } }

        public MessageEventArgs(byte[] rawData, bool isBinary)
        {
            RawData = rawData;
            IsBinary = isBinary;
        }
    }

    public class WebSocket
    {
        private readonly ClientWebSocket _socket = new ClientWebSocket();
        private Task _sending = Task.CompletedTask;

        public string Address { get; private set; }

        public event EventHandler<OpenEventArgs> OnOpen;
        public event EventHandler<CloseEventArgs> OnClose;
        public event EventHandler<ErrorEventArgs> OnError;
        public event EventHandler<MessageEventArgs> OnMessage;

        public WebSocket(string address)
        {
            Address = address;
        }

        public void ConnectAsync()
        {
            Task.Run(Run);
        }

        public void CloseAsync()
        {
            Task.Run(async () =>
            {
                try
                {
                    if (_socket.State == WebSocketState.Open)
                    {
                        await _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                    }
                    else
                    {
                        _socket.Abort();
                    }
                }
                catch (Exception e)
                {
                    Raise(OnError, new ErrorEventArgs(e.Message));
                }
            });
        }

        public void SendAsync(byte[] data)
        {
            lock (this)
            {
                _sending = _sending.ContinueWith(t => _socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Binary, true, CancellationToken.None)).Unwrap()
                    .ContinueWith(t =>
                    {
                        if (t.Exception != null)
                        {
                            Raise(OnError, new ErrorEventArgs(t.Exception.InnerException.Message));
                        }
                    });
            }
        }

        private async Task Run()
        {
            try
            {
                await _socket.ConnectAsync(new Uri(Address), CancellationToken.None);
            }
            catch (Exception e)
            {
                Raise(OnError, new ErrorEventArgs(e.Message));
                Raise(OnClose, new CloseEventArgs(1006));
                return;
            }
            Raise(OnOpen, new OpenEventArgs());
            byte[] buffer = new byte[8192];
            System.IO.MemoryStream message = new System.IO.MemoryStream();
            try
            {
                while (true)
                {
                    WebSocketReceiveResult r = await _socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (r.MessageType == WebSocketMessageType.Close)
                    {
                        if (_socket.State == WebSocketState.CloseReceived)
                        {
                            await _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        }
                        Raise(OnClose, new CloseEventArgs((ushort)(r.CloseStatus ?? WebSocketCloseStatus.Empty)));
                        return;
                    }
                    message.Write(buffer, 0, r.Count);
                    if (r.EndOfMessage)
                    {
                        Raise(OnMessage, new MessageEventArgs(message.ToArray(), r.MessageType == WebSocketMessageType.Binary));
                        message.SetLength(0);
                    }
                }
            }
            catch (Exception e)
            {
                Raise(OnError, new ErrorEventArgs(e.Message));
                Raise(OnClose, new CloseEventArgs(1006));
            }
        }

        private void Raise<T>(EventHandler<T> handler, T args)
        {
            PlayerLoop.Post(() =>
            {
                if (handler != null)
                {
                    handler(this, args);
                }
            });
        }
    }
}
