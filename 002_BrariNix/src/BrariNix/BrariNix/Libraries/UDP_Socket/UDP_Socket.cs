/*
 * Static wrapper that forwards UDP connect, send, close and receive-subscription calls to the
 * platform IUDPSocket implementation, resolving it through the Xamarin.Forms DependencyService on
 * every call. Received data reaches the subscriber as raw byte arrays.
 */
using System;
using Xamarin.Forms;

namespace UDP_Socket
{
    public static class UDPSocket
    {
        static public void Connect(string address, int port)
        {
            DependencyService.Get<IUDPSocket>().Connect(address, port);
        }
        static public void Send(byte[] data)
        {
            DependencyService.Get<IUDPSocket>().Send(data);
        }
        static public void SubscribeToDataReceived(Action<byte[]> DataReceived)
        {
            DependencyService.Get<IUDPSocket>().SubscribeToDataReceived(DataReceived);
        }
        static public void Close()
        {
            DependencyService.Get<IUDPSocket>().Close();
        }
    }
}
