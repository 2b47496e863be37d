/*
 * Lists event kinds: value edits by each of four sources, read and write button clicks, and bit
 * click, hover and hover end.
 */
namespace EVTARIX.obvoDex.EVM
{
    public enum WhatHappened
    {
        RegisterValueEdited_ByGrid,
        RegisterValueEdited_ByHardware,
        RegisterValueEdited_ByControl,
        RegisterValueEdited_ByFile,
        WriteButtonClicked,
        ReadButtonClicked,
        BitClicked,
        BitHovered, 
        BitHoverEnd
    }
}
