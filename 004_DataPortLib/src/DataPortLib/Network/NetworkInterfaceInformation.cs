/*
 * Plain holder for one IPv4 interface address, its mask and broadcast address.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace EvraNo.DataPortLib {
	public class NetworkInterfaceInformation {
		public IPAddress Address;
		public IPAddress Mask;
		public IPAddress BroadcastAddress;
	}
}
