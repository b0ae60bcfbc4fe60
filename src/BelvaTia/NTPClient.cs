using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace TimeSync
{
    /// <summary>
    /// SNTP client: asks a time server's UDP port 123 for the time and sets the clock to it.
    /// </summary>
    public class NTPClient
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetSystemTime(ref SYSTEMTIME time);

        private static readonly DateTime Epoch = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private readonly string TimeServer;
        // Difference between the server's clock and this machine's, known after Connect.
        private TimeSpan LocalClockOffset;

        public NTPClient(string host)
        {
            TimeServer = host;
        }

        /// <summary>
        /// Sends one SNTP request and reads the reply. With checkReply, a reply that is not from a
        /// synchronized server (mode 4, stratum 1 to 15, no alarm) counts as no reply.
        /// </summary>
        public bool Connect(bool checkReply)
        {
            try
            {
                using (UdpClient udp = new UdpClient())
                {
                    udp.Client.ReceiveTimeout = 3000;
                    udp.Connect(TimeServer, 123);
                    byte[] request = new byte[48];
                    request[0] = 0x1B; // LI 0, version 3, mode 3 (client)
                    DateTime sent = DateTime.UtcNow;
                    udp.Send(request, request.Length);
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] reply = udp.Receive(ref from);
                    DateTime received = DateTime.UtcNow;
                    if (reply.Length < 48)
                        return false;
                    if (checkReply && ((reply[0] & 0x07) != 4 || (reply[0] >> 6) == 3 || reply[1] < 1 || reply[1] > 15))
                        return false;
                    DateTime serverReceive = ReadTimestamp(reply, 32);
                    DateTime serverTransmit = ReadTimestamp(reply, 40);
                    LocalClockOffset = TimeSpan.FromTicks(((serverReceive - sent) + (serverTransmit - received)).Ticks / 2);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the system clock to the time received by Connect.
        /// </summary>
        public void SetTime()
        {
            DateTime now = DateTime.UtcNow + LocalClockOffset;
            SYSTEMTIME st = new SYSTEMTIME();
            st.wYear = (short)now.Year;
            st.wMonth = (short)now.Month;
            st.wDayOfWeek = (short)now.DayOfWeek;
            st.wDay = (short)now.Day;
            st.wHour = (short)now.Hour;
            st.wMinute = (short)now.Minute;
            st.wSecond = (short)now.Second;
            st.wMilliseconds = (short)now.Millisecond;
            SetSystemTime(ref st);
        }

        private static DateTime ReadTimestamp(byte[] data, int offset)
        {
            ulong seconds = ((ulong)data[offset] << 24) | ((ulong)data[offset + 1] << 16) | ((ulong)data[offset + 2] << 8) | data[offset + 3];
            ulong fraction = ((ulong)data[offset + 4] << 24) | ((ulong)data[offset + 5] << 16) | ((ulong)data[offset + 6] << 8) | data[offset + 7];
            return Epoch.AddTicks((long)(seconds * TimeSpan.TicksPerSecond + (fraction * TimeSpan.TicksPerSecond >> 32)));
        }
    }
}
