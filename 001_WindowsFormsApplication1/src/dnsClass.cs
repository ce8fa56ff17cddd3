/*
 * Resolves a host name to the text form of the first address DNS returns, or null when the lookup
 * throws.
 */
using System;
using System.Net;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    internal class dnsClass
    {
        public string getIPfromDNS(string domain_)
        {
            string ipAddress;

            try
            {
                IPHostEntry iep = Dns.GetHostEntry(domain_);
                // The first entry may be IPv4 or IPv6; an empty list throws here and also ends in
                // null.
                IPAddress ip = iep.AddressList[0];
                ipAddress = ip.ToString();

            }
            catch (Exception e)
            {
                Debug.WriteLine("DNS検索時にエラー: " + e);
                return null;
            }
            return ipAddress;
        }
    }
}
