// Stand-in for the common IPv6SupportMidleware helper: resolves a host to an address and its family.
using System.Net;
using System.Net.Sockets;

public class IPv6SupportMidleware
{
    public static void GetIPType(string ip, string port, out string newIp, out AddressFamily family)
    {
        newIp = ip;
        family = AddressFamily.InterNetwork;
        IPAddress address;
        if (!IPAddress.TryParse(ip, out address))
        {
            IPAddress[] list = Dns.GetHostAddresses(ip);
            address = list.Length > 0 ? list[0] : null;
            foreach (IPAddress a in list)
            {
                if (a.AddressFamily == AddressFamily.InterNetwork)
                {
                    address = a;
                    break;
                }
            }
        }
        if (address != null)
        {
            newIp = address.ToString();
            family = address.AddressFamily;
        }
    }
}
