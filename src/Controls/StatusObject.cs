/*
 * Carries one event's kind, register number, bit position and sender name together.
 */
namespace EVTARIX.obvoDex.EVM
{

    public class StatusObject
    {
        public WhatHappened State;
        public byte RegisterNumber;
        public byte BitPosition;
        public string SenderName;
    }
}
