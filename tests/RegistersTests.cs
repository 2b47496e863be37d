/*
 * Tests a register-map control by calling its public methods and by raising its inner grid's
 * events through reflection, as a user's clicks and typing would. The checks cover grid cell text,
 * cell colours and the Notify events. xUnit builds a new instance of the class for each test, so
 * each test starts with an unset 256-row map named "Test". The constructor hooks a recorder that
 * collects every StatusObject. AssertNotified compares and then empties that list, so each call
 * checks only the events raised since the previous check or Clear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono: one control at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVTARIX.obvoDex.EVM.Tests
{
    public class RegistersTests
    {
        /// <summary>
        /// Bit n sits at column ColumnBit0 - n, so bit 0 is column 9 and bit 7 is column 2. Column
        /// 1 shows the row's address in hex, and column 0's header carries the block name.
        /// </summary>
        const int ColumnBit0 = 9, ColumnRegisterValue = 10, ColumnWriteButton = 11, ColumnReadButton = 12;

        readonly Registers registers = new Registers();
        /// <summary>
        /// Records Notify events in the order they are raised. AssertNotified relies on that order.
        /// </summary>
        readonly List<StatusObject> notified = new List<StatusObject>();

        public RegistersTests()
        {
            registers.Name = "Test";
            // Subscribing here, before any test action, means events from setup calls inside a
            // test are recorded too. Tests clear the list when they want only later events.
            registers.Notify += delegate (StatusObject Status) { notified.Add(Status); };
        }

        /// <summary>
        /// The tests take the grid to be the control's first child.
        /// </summary>
        DataGridView Grid { get { return (DataGridView)registers.Controls[0]; } }

        DataGridViewCell Cell(int Row, int Column) { return Grid.Rows[Row].Cells[Column]; }

        // The user's actions, raised as the grid raises them
        void Raise(string OnEvent, EventArgs Args)
        {
            // The grid's protected OnXxx methods fire the same events a real click or edit would.
            // That lets the control's handlers run without a shown window or a mouse.
            typeof(DataGridView).GetMethod(OnEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid, new object[] { Args });
        }

        /// <summary>
        /// DataGridViewCellEventArgs takes the column first, then the row. This helper takes the
        /// row first.
        /// </summary>
        void Click(int Row, int Column) { Raise("OnCellContentClick", new DataGridViewCellEventArgs(Column, Row)); }

        /// <summary>
        /// Follows the sequence of a real edit: begin edit, change the cell text, end edit. The
        /// control's end-edit handler then sees the raw typed text and either accepts it or
        /// restores the old value.
        /// </summary>
        void TypeValue(int Row, string Text)
        {
            Raise("OnCellBeginEdit", new DataGridViewCellCancelEventArgs(ColumnRegisterValue, Row));
            Cell(Row, ColumnRegisterValue).Value = Text;
            Raise("OnCellEndEdit", new DataGridViewCellEventArgs(ColumnRegisterValue, Row));
        }

        void AssertNotified(params string[] Expected)
        {
            // Each event is flattened to "sender state register bit". Register-level events carry
            // bit 0.
            Assert.Equal(Expected, notified.ConvertAll(s => s.SenderName + " " + s.State + " " + s.RegisterNumber + " " + s.BitPosition).ToArray());
            notified.Clear();
        }

        [Fact]
        public void MapHoldsNamedRegistersAndIsSizedAndStyled()
        {
            // There is one row per 8-bit address, 0 to 255, and row 255 shows "FF".
            Assert.Equal(256, Grid.Rows.Count);
            Assert.Equal("Register 255", registers.GetRegName(255));
            Assert.Equal("FF", Cell(255, 1).Value);

            registers.SeHeight_InRows(10);
            // Height is a 23-pixel header, plus 22 pixels per row, plus 1. For 10 rows that is
            // 244.
            Assert.Equal(23 + 10 * 22 + 1, registers.Height);
            // 155 pixels holds 5 full rows plus 21 spare pixels, so the height drops to 134. A
            // partial row is not kept.
            registers.SetHeight_InPixels(23 + 5 * 22 + 1 + 21);
            Assert.Equal(23 + 5 * 22 + 1, registers.Height);

            registers.setBlockName("Block");
            Assert.Equal("Block", Grid.Columns[0].HeaderText);

            registers.setFontStyle_Regular();
            Assert.Equal(FontStyle.Regular, Grid.Columns[2].DefaultCellStyle.Font.Style);
            registers.setFontStyle_Bold();
            Assert.Equal(FontStyle.Bold, Grid.Columns[ColumnBit0].DefaultCellStyle.Font.Style);

            registers.setColumnWidthToMedium();
            Assert.Equal(20, Grid.Columns[2].Width);
            registers.setColumnWidthToWide();
            Assert.Equal(25, Grid.Columns[ColumnBit0].Width);
            Assert.Equal(40, Grid.Columns[1].Width);
        }

        [Fact]
        public void RowsHideAndShow()
        {
            registers.RowsHide(3, 5);
            Assert.False(registers.Get_isRowShown(4));
            Assert.True(registers.Get_isRowShown(6));
            registers.RowsShow(3, 5);
            Assert.True(registers.Get_isRowShown(5));
        }

        [Fact]
        public void SetRegValueShowsBitsMarksChangesAndNotifiesAsTheEditorSays()
        {
            // 0x5A is 0101 1010 in binary, so bit 1 shows "1" and bit 2 shows "0".
            registers.SetRegValue(7, 0x5A, Editor.Hardware);
            Assert.Equal(0x5A, registers.GetRegValue(7, false));
            Assert.Equal("5A", Cell(7, ColumnRegisterValue).Value);
            Assert.Equal("1", Cell(7, ColumnBit0 - 1).Value);
            Assert.Equal("0", Cell(7, ColumnBit0 - 2).Value);

            // Going from 0x5A to 0x5B flips only bit 0. Only that cell turns red, and unchanged
            // bits keep the normal text colour.
            registers.SetRegValue(7, 0x5B, Editor.File);
            Assert.Equal(Color.Red, Cell(7, ColumnBit0).Style.ForeColor);
            Assert.Equal(SystemColors.ControlText, Cell(7, ColumnBit0 - 1).Style.ForeColor);

            // Rewriting the same value still notifies. Each Editor maps to its own
            // RegisterValueEdited state.
            registers.SetRegValue(7, 0x5B, Editor.Grid);
            registers.SetRegValue(7, 0x5B, Editor.Control);
            AssertNotified("Test RegisterValueEdited_ByHardware 7 0", "Test RegisterValueEdited_ByFile 7 0",
                           "Test RegisterValueEdited_ByGrid 7 0", "Test RegisterValueEdited_ByControl 7 0");
        }

        [Fact]
        public void SetBitValueRecomputesTheRegister()
        {
            registers.SetRegValue(2, 0x01, Editor.Hardware);
            // Setting bit 3 on 0x01 gives 0x01 | 0x08 = 0x09, and bit 2 stays 0.
            registers.SetBitValue(2, 3, 1, Editor.Control);
            Assert.Equal(0x09, registers.GetRegValue(2, false));
            Assert.Equal(1, registers.GetBitvalue(2, 3));
            Assert.Equal(0, registers.GetBitvalue(2, 2));
            AssertNotified("Test RegisterValueEdited_ByHardware 2 0", "Test RegisterValueEdited_ByControl 2 0");
        }

        [Fact]
        public void RegisterEnables()
        {
            // A read-disabled register shows "-" on its read button.
            registers.SetRegReadEnabled(1, false);
            Assert.False(registers.GetRegReadEnabled(1));
            Assert.Equal("-", Cell(1, ColumnReadButton).Value);
            registers.SetRegReadEnabled(1, true);
            Assert.True(registers.GetRegReadEnabled(1));

            registers.SetRegWriteEnabled(1, false);
            Assert.False(registers.GetRegWriteEnabled(1));
            // Write-disabled registers paint both the value cell and the bit cells LemonChiffon.
            // Re-enabling them restores white.
            Assert.Equal(Color.LemonChiffon, Cell(1, ColumnRegisterValue).Style.BackColor);
            Assert.Equal(Color.LemonChiffon, Cell(1, ColumnBit0).Style.BackColor);
            registers.SetRegWriteEnabled(1, true);
            Assert.True(registers.GetRegWriteEnabled(1));
            Assert.Equal(Color.White, Cell(1, ColumnBit0).Style.BackColor);
        }

        [Fact]
        public void BitEnables()
        {
            // Bit 2 stays "-" even after 0xFF is written, while its readable neighbour bit 1 shows
            // "1".
            registers.SetBitReadEnabled(3, 2, false);
            registers.SetRegValue(3, 0xFF, Editor.Hardware);
            Assert.False(registers.GetBitReadEnabled(3, 2, false));
            Assert.Equal("-", Cell(3, ColumnBit0 - 2).Value);
            Assert.Equal("1", Cell(3, ColumnBit0 - 1).Value);

            registers.SetBitWriteEnabled(3, 1, false);
            Assert.False(registers.GetBitWriteEnabled(3, 1, false));
            Assert.True(registers.GetBitWriteEnabled(3, 0, false));
            Assert.Equal(Color.LemonChiffon, Cell(3, ColumnBit0 - 1).Style.BackColor);
        }

        [Fact]
        public void NamesAndTooltips()
        {
            registers.SetRegName(4, "CTRL");
            registers.SetRegDescription(4, "Control register");
            registers.SetBitName(4, 7, "Enable");
            Assert.Equal("CTRL", registers.GetRegName(4));
            Assert.Equal("Control register", registers.GetRegDescription(4));
            Assert.Equal("Enable", registers.GetBitName(4, 7));
            // The bit name becomes the tooltip of that bit's cell. Bit 7 is at column 2.
            Assert.Equal("Enable", Cell(4, 2).ToolTipText);
        }

        [Fact]
        public void HighLightAndRestore()
        {
            registers.SetRegValue(5, 0x00, Editor.Hardware);
            registers.SetBitWriteEnabled(5, 0, false);
            // Clearing the highlight restores the bit's write-disabled colour, not plain white.
            registers.SetBitHighLight(5, 0, true);
            Assert.Equal(Color.Cyan, Cell(5, ColumnBit0).Style.BackColor);
            registers.SetBitHighLight(5, 0, false);
            Assert.Equal(Color.LemonChiffon, Cell(5, ColumnBit0).Style.BackColor);
        }

        [Fact]
        public void ClickOnABitTogglesIt()
        {
            registers.SetRegValue(6, 0x00, Editor.Hardware);
            notified.Clear();

            // Clicking bit 2 of 0x00 gives 0x04 and greys the set bit. BitClicked is reported
            // before the grid edit.
            Click(6, ColumnBit0 - 2);
            Assert.Equal(0x04, registers.GetRegValue(6, false));
            Assert.Equal("04", Cell(6, ColumnRegisterValue).Value);
            Assert.Equal(Color.LightGray, Cell(6, ColumnBit0 - 2).Style.BackColor);
            AssertNotified("Test BitClicked 6 2", "Test RegisterValueEdited_ByGrid 6 0");

            // A second click clears the bit again, and the cell returns to white.
            Click(6, ColumnBit0 - 2);
            Assert.Equal(0x00, registers.GetRegValue(6, false));
            Assert.Equal(Color.White, Cell(6, ColumnBit0 - 2).Style.BackColor);
        }

        [Fact]
        public void ClickOnWriteAndReadButtons()
        {
            Click(8, ColumnWriteButton);
            Click(8, ColumnReadButton);
            AssertNotified("Test WriteButtonClicked 8 0", "Test ReadButtonClicked 8 0");

            registers.SetRegWriteEnabled(8, false);
            registers.SetRegReadEnabled(8, false);
            // Clicks on disabled write and read buttons raise no events.
            Click(8, ColumnWriteButton);
            Click(8, ColumnReadButton);
            AssertNotified();
        }

        [Fact]
        public void HexEntryInDSetsTheBitsOrReverts()
        {
            registers.SetRegValue(9, 0x00, Editor.Hardware);
            registers.SetBitWriteEnabled(9, 7, false);
            notified.Clear();

            // Typed hex is upper-cased. 0xBC is 1011 1100, so bit 5 shows "1", while bit 7, which
            // is write-disabled, stays "0". Set bits are grey and clear bits are white.
            TypeValue(9, "bc");
            Assert.Equal("BC", Cell(9, ColumnRegisterValue).Value);
            Assert.Equal("1", Cell(9, ColumnBit0 - 5).Value);
            Assert.Equal("0", Cell(9, ColumnBit0 - 7).Value);
            Assert.Equal(Color.LightGray, Cell(9, ColumnBit0 - 2).Style.BackColor);
            Assert.Equal(Color.White, Cell(9, ColumnBit0).Style.BackColor);
            AssertNotified("Test RegisterValueEdited_ByGrid 9 0");

            // Text that is not hex restores the previous value and raises no event.
            TypeValue(9, "xyz");
            Assert.Equal("BC", Cell(9, ColumnRegisterValue).Value);

            registers.SetRegWriteEnabled(9, false);
            // A write-disabled register ignores typed input, so the cell and bit 2 keep their old
            // values.
            TypeValue(9, "11");
            Assert.Equal("BC", Cell(9, ColumnRegisterValue).Value);
            Assert.Equal("1", Cell(9, ColumnBit0 - 2).Value);
            AssertNotified();
        }

        [Fact]
        public void HoverOverABit()
        {
            // Column 4 is bit 5. Entering it reports BitHovered and leaving it reports
            // BitHoverEnd. Entering the value column reports nothing.
            Raise("OnCellMouseEnter", new DataGridViewCellEventArgs(ColumnBit0 - 5, 10));
            Raise("OnCellMouseLeave", new DataGridViewCellEventArgs(ColumnBit0 - 5, 10));
            Raise("OnCellMouseEnter", new DataGridViewCellEventArgs(ColumnRegisterValue, 10));
            AssertNotified("Test BitHovered 10 5", "Test BitHoverEnd 10 5");
        }

        [Fact]
        public void ClickOnAWriteDisabledRegisterOrBitChangesNothing()
        {
            registers.SetRegValue(11, 0x00, Editor.Hardware);
            registers.SetBitWriteEnabled(11, 0, false);
            registers.SetRegWriteEnabled(12, false);
            notified.Clear();

            // Neither the write-disabled bit 0 nor the never-set, write-disabled register 12
            // changes on a click, and no event is raised.
            Click(11, ColumnBit0);
            Click(12, ColumnBit0 - 1);
            Assert.Equal("0", Cell(11, ColumnBit0).Value);
            Assert.Equal("-", Cell(12, ColumnBit0 - 1).Value);
            AssertNotified();
        }

        [Fact]
        public void ClickOnABitOfAnUnsetRegisterMakesItZero()
        {
            // On a register that was never set, a click does not toggle the bit. It sets the whole
            // register to 00, clearing every bit cell including bit 7 in column 2, and still
            // reports BitClicked and the grid edit.
            Click(13, ColumnBit0 - 3);
            Assert.Equal("00", Cell(13, ColumnRegisterValue).Value);
            Assert.Equal("0", Cell(13, ColumnBit0 - 3).Value);
            Assert.Equal("0", Cell(13, 2).Value);
            AssertNotified("Test BitClicked 13 3", "Test RegisterValueEdited_ByGrid 13 0");
        }

        [Fact]
        public void EmptyRangesAndUnsetRegisters()
        {
            // A range whose start is past its end hides nothing, and a one-row range hides just
            // that row.
            registers.RowsHide(5, 4);
            Assert.True(registers.Get_isRowShown(4));
            registers.RowsHide(4, 4);
            // RowsShow(4, 3) is an empty range, so row 4 stays hidden.
            registers.RowsShow(4, 3);
            Assert.False(registers.Get_isRowShown(4));

            // A register that was never set reads as 0 here.
            Assert.Equal(0, registers.GetRegValue(14, true));
        }
    }
}
