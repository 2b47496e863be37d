/*
 * Fills a register view for a block named Device with three registers, logs each notification with
 * the register's current value, and shows the control in a form sized to it.
 */
using System;
using System.Windows.Forms;
using EVTARIX.obvoDex.EVM;

// Hosts one Registers control and prints each notification it raises.
static class Program
{
    [STAThread]
    static void Main()
    {
        Registers registers = new Registers();
        registers.Name = "Example";

        // Subscribe before setting values: the control raises Notify without a null check
        registers.Notify += delegate (StatusObject Status)
        {
            Console.WriteLine("{0} {1} register {2:X2} bit {3} value {4:X2}", Status.SenderName, Status.State,
                Status.RegisterNumber, Status.BitPosition, registers.GetRegValue(Status.RegisterNumber, false));

            // Hovered passes true and HoverEnd passes false, so the highlight is on only while a
            // bit is hovered; other states are just logged.
            if (Status.State == WhatHappened.BitHovered || Status.State == WhatHappened.BitHoverEnd)
                registers.SetBitHighLight(Status.RegisterNumber, Status.BitPosition, Status.State == WhatHappened.BitHovered);
        };

        registers.setBlockName("Device");
        registers.SetRegName(0, "CTRL");
        registers.SetRegValue(0, 0x81, Editor.Hardware);
        // 0x81 has bits 7 and 0 set; write access is turned off for bit 7 alone.
        registers.SetBitWriteEnabled(0, 7, false);
        registers.SetRegName(1, "STATUS");
        registers.SetRegValue(1, 0x3C, Editor.Hardware);
        // Here write access is turned off for the whole register, not one bit.
        registers.SetRegWriteEnabled(1, false);
        registers.SetRegName(2, "DATA");
        registers.SetRegValue(2, 0x00, Editor.Hardware);

        Form form = new Form();
        form.Text = "Registers example";
        form.ClientSize = registers.Size;
        form.Controls.Add(registers);
        Application.Run(form);
    }
}
