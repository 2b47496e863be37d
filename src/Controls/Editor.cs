/*
 * Lists four sources that can edit a value: grid, hardware, control, file.
 */
namespace EVTARIX.obvoDex.EVM
{
    public enum Editor { Grid, Hardware, Control, File };

}
