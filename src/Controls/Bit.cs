/*
 * Per-bit read and write permission flags, both true when constructed.
 */
namespace EVTARIX.obvoDex.EVM
{
    public class Bit
    {
        public bool ReadEnabled;
        public bool WriteEnabled;
        public Bit()
        {
            ReadEnabled = true;
            WriteEnabled = true;
        }
    }
}
