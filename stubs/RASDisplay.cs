// Stand-in for NorleRio.RASDisplay, the dial-up connection through Windows RAS (Remote Access
// Service). This machine has no modem and no RAS: the network is always up, so dialing succeeds
// at once and hanging up does nothing.
namespace NorleRio
{
    public class RASDisplay
    {
        /// <summary>
        /// 0 is RAS's code for a connection made.
        /// </summary>
        public uint Dial(string entry, string user, string password)
        {
            return 0;
        }

        public void Disconnect()
        {
        }
    }
}
