/*
 * Finds a local IP address of the requested family by scanning every unicast address on every
 * network interface. The last match found wins, "" means none was found, and null means IPv6 was
 * requested on a system without IPv6 support.
 */
using System.Net.Sockets;
using UnityEngine;
using System.Net.NetworkInformation;

public class IPManager
{
	public static string GetIP(ADDRESSFAM Addfam)
	{
		//Return null if ADDRESSFAM is Ipv6 but Os does not support it
		if (Addfam.ToString() == "IPv6" && !Socket.OSSupportsIPv6)
		{
			return null;
		}
		
		string output = "";

		foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
		{
			foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
			{
				if (Addfam.ToString() == "IPv4")
				{
					if (ip.Address.AddressFamily.ToString() == "InterNetwork")
					{
						output = ip.Address.ToString();
						Debug.Log("啊"+output);
					}
				}
				else if (Addfam == ADDRESSFAM.IPv6)
				{
					if (ip.Address.AddressFamily.ToString() == "InterNetworkV6")
					{
						output = ip.Address.ToString();
					}
				}
			}
		}
		
		return output;
	}
}

public enum ADDRESSFAM
{
	IPv4,
	IPv6
}
