/*
 * Declares a byte-array socket contract: connect to an address and port, send, subscribe a receive
 * callback, and close.
 */
using System;

namespace UDP_Socket
{
    public interface IUDPSocket
    {
        void Connect(string address, int port);
        void Send(byte[] data);
        void SubscribeToDataReceived(Action<byte[]> DataReceived);
        void Close();


    }
}
