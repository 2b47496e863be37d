/*
 * Pairs a shadow byte with eight Bit flags, each created at construction so none is null.
 */
namespace EVTARIX.obvoDex.EVM
{
    public class RegStruct
    {
        public byte ShadowValue;
        public Bit[] Bit = new Bit[8];
        public RegStruct()
        {
            for (int b = 0; b < 8; b++)
                Bit[b] = new Bit();
        }
    }
}
