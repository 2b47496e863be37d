/*
 * Records which kind of read ran last; Nothing is the default value.
 */
namespace EVTARIX.obvoDex.EVM
{
    public enum LastReadOperation { Nothing, SingleRegister, AllRegisters, AllShownRegisters, BlockOfRegisters }

}
