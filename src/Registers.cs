/*
 * A WinForms UserControl that shows a 256-row register map in a DataGridView. Each row has a name,
 * a hex address, eight bit cells laid out from bit 7 down to bit 0, a hex value cell, and Write
 * and Read button cells. Per-register state lives in two places: _RegStruct holds the shadow value
 * and per-bit read/write flags, while the grid cells hold the displayed text. The public Set/Get
 * methods keep the two in step and colour each bit by comparing it with the shadow value. Bit
 * clicks, value edits, button clicks, hover changes and programmatic value sets are reported
 * through the Notify event, so a handler should be attached before values are set or the grid is
 * clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EVTARIX.obvoDex.EVM
{
    /// <summary>
    /// The row index in the grid is the register address. Every accessor indexes both
    /// dataGridView1.Rows and _RegStruct with that same byte.
    /// </summary>
    public class Registers : UserControl
    {
        // Data
        public RegStruct[] _RegStruct = new RegStruct[256];
        /// <summary>
        /// Heights in pixels that sizeIt uses to turn a row count into a control height. NRows is
        /// the default number of visible rows applied by the constructor.
        /// </summary>
        int ColHeaderHeight = 23;
        int RowHeight = 22;
        int NRows = 28;

        // Columns
        const int ColumnRegisterName = 0;
        /// <summary>
        /// Bit i is shown in column ColumnBit0 - i, so bit 0 is column 9 and bit 7 is column 2. The
        /// event handlers therefore treat columns 2 to 9 as the bit cells.
        /// </summary>
        const int ColumnBit0 = 9;
        /// <summary>
        /// The value, Write and Read column indices follow the order of the Columns.AddRange call
        /// in InitializeComponent. Reordering those columns breaks every index here.
        /// </summary>
        const int ColumnRegisterValue = 10;
        const int ColumnWriteButton = 11;
        const int ColumnReadButton = 12;
        
        // Colors
        Color ColorFore_Normal = SystemColors.ControlText;
        Color ColorBack_Normal = Color.White;
        /// <summary>
        /// Red foreground marks a bit whose newly set value (via SetRegValue or SetBitValue)
        /// differs from the shadow value it replaces.
        /// </summary>
        Color ColorFore_ChangeFromOutside = Color.Red;
        /// <summary>
        /// Light gray background marks a bit changed in the grid (by click or by typing a value)
        /// that no longer matches the shadow value.
        /// </summary>
        Color ColorBack_ChangeFromInside = Color.LightGray;
        /// <summary>
        /// Background used for bit cells whose WriteEnabled flag is false.
        /// </summary>
        Color ColorBack_WriteEnabledFalse = Color.LemonChiffon;
        Color ColorFore_Hover = SystemColors.ControlText;
        Color ColorBack_Hover = Color.Cyan;

        /// <summary>
        /// Colours saved by SetBitHighLight, indexed by bit position only. A highlight on one bit
        /// should be ended before the same bit position is highlighted in another row.
        /// </summary>
        Color[] PreviousForeColor = new Color[8] { SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText };
        Color[] PreviousBackColor = new Color[8] { SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control };

        /// <summary>
        /// A single saved pair of selection colours, shared by all cells, used by SetBitHighLight
        /// when the highlighted cell is selected.
        /// </summary>
        Color SelectedSavedForeColor = SystemColors.ControlText;
        Color SelectedSavedBackColor = SystemColors.Control;

        //
        // Public Stuff
        //
        public delegate void onNotify(StatusObject StatusObj);
        /// <summary>
        /// Raised with a StatusObject that carries the event kind, register number, optional bit
        /// position and this control's Name.
        /// </summary>
        public event onNotify Notify;

        //
        // Set Size in Rows
        //
        public void SeHeight_InRows(int NRows)
        {
            // Resizes the control to show the given number of rows, using sizeIt's height formula.
            sizeIt(NRows);
        }

        // Set Size in Pixels
        public void SetHeight_InPixels(int NPixels)
        {
            // Inverts sizeIt's height formula with integer division, so partial rows are dropped.
            // For example, 640 px gives (640-23-1)/22 = 28 rows, and 650 px also gives 28.
            int NRows = (NPixels - ColHeaderHeight - 1) / RowHeight;
            sizeIt(NRows);
        }

        public void setBlockName(string BlockName)
        {
            // Column 0's header is used as the caption for the whole register block.
            dataGridView1.Columns[ColumnRegisterName].HeaderText = BlockName;
        }

        public void setFontStyle_Regular()
        {
            // One new style object is shared by all eight bit columns. Assigning it replaces each
            // column's whole default style, so the centred alignment and selection colours set
            // earlier for these columns no longer apply after this call.
            DataGridViewCellStyle Style1 = new DataGridViewCellStyle();
            Style1.Font = new Font(dataGridView1.Font, FontStyle.Regular);

            D0.DefaultCellStyle = Style1;
            D1.DefaultCellStyle = Style1;
            D2.DefaultCellStyle = Style1;
            D3.DefaultCellStyle = Style1;
            D4.DefaultCellStyle = Style1;
            D5.DefaultCellStyle = Style1;
            D6.DefaultCellStyle = Style1;
            D7.DefaultCellStyle = Style1;
        }

        public void setFontStyle_Bold()
        {
            DataGridViewCellStyle Style1 = new DataGridViewCellStyle();
            Style1.Font = new Font(dataGridView1.Font, FontStyle.Bold);

            D0.DefaultCellStyle = Style1;
            D1.DefaultCellStyle = Style1;
            D2.DefaultCellStyle = Style1;
            D3.DefaultCellStyle = Style1;
            D4.DefaultCellStyle = Style1;
            D5.DefaultCellStyle = Style1;
            D6.DefaultCellStyle = Style1;
            D7.DefaultCellStyle = Style1;
        }

        public void setColumnWidthToMedium()
        {
            // Column widths change only the columns; the control's size is not recomputed here, so
            // call a sizing method afterwards if the total width should follow.
            int ColWidth = 20;
            D0.Width = ColWidth;
            D1.Width = ColWidth;
            D2.Width = ColWidth;
            D3.Width = ColWidth;
            D4.Width = ColWidth;
            D5.Width = ColWidth;
            D6.Width = ColWidth;
            D7.Width = ColWidth;
            RegAddress.Width = 30;
            Data.Width = 30;
            Read.Width = 25;
            Write.Width = 25;
        }

        public void setColumnWidthToWide()
        {
            // The same column set as the medium layout, with wider bit, address and button
            // columns.
            int ColWidth = 25;
            D0.Width = ColWidth;
            D1.Width = ColWidth;
            D2.Width = ColWidth;
            D3.Width = ColWidth;
            D4.Width = ColWidth;
            D5.Width = ColWidth;
            D6.Width = ColWidth;
            D7.Width = ColWidth;
            RegAddress.Width = 40;
            Data.Width = 30;
            Read.Width = 30;
            Write.Width = 30;
        }

        public void RowsHide(byte start, byte end)
        {
            // An inverted range does nothing. Because the bounds are bytes, they can never exceed
            // the 256 rows created by the constructor.
            if (end < start)
                return;

            for (int i = start; i <= end; i++)
            {
                dataGridView1.Rows[i].Visible = false;
            }
        }

        public void RowsShow(byte start, byte end)
        {
            if (end < start)
                return;

            // This mirrors RowsHide; the bounds are inclusive at both ends.
            for (int i = start; i <= end; i++)
            {
                dataGridView1.Rows[i].Visible = true;
            }
        }

        public bool Get_isRowShown(byte RegAddress)
        {
            // Reports only the grid row's Visible flag.
            return dataGridView1.Rows[RegAddress].Visible;
        }

        //
        // Register Value
        // 
        public void SetRegValue(byte RegAddress, byte RegValue, Editor _Editor)
        {

            // The hex text is written for every call, even when some bits are not read-enabled, so
            // the value cell can disagree with the bit cells.
            dataGridView1.Rows[RegAddress].Cells[ColumnRegisterValue].Value = RegValue.ToString("X2");
            for (int i = 0; i <= 7; i++)
            {
                // Bits that are not read-enabled are skipped entirely: their cell text and colours
                // stay as they were.
                if (_RegStruct[RegAddress].Bit[i].ReadEnabled)
                {
                    dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Value = ((RegValue >> i) & 0x01).ToString();
                    
                    // Sets the background from the bit's write flag, clearing any light-gray
                    // "changed in grid" marking left by an earlier click or edit.
                    if (_RegStruct[RegAddress].Bit[i].WriteEnabled)
                    {
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.BackColor = ColorBack_Normal;
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.SelectionBackColor = ColorBack_Normal;
                    }
                    else
                    {
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.BackColor = ColorBack_WriteEnabledFalse;
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.SelectionBackColor = ColorBack_WriteEnabledFalse;
                    }

                    // Check if new value done by Editor differs from current value in Register
                    int VNew = (RegValue >> i) & 0x01;
                    // Compares against the shadow value before it is overwritten below. For
                    // example, shadow 0x05 and new 0x04 make only bit 0 red.
                    int VCurrent = (_RegStruct[RegAddress].ShadowValue >> i) & 0x01;
                    if (VNew == VCurrent)
                    {
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.ForeColor = ColorFore_Normal;
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.SelectionForeColor = ColorFore_Normal;
                    }
                    else
                    {
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.ForeColor = ColorFore_ChangeFromOutside;
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.SelectionForeColor = ColorFore_ChangeFromOutside;
                    }
                }
            }

            // The shadow takes the full byte, including bits that were not displayed.
            _RegStruct[RegAddress].ShadowValue = RegValue;


            // Notify EditableRegisterShadow
            StatusObject NotifyObj = new StatusObject();
            // The Editor argument is cast numerically to WhatHappened, so the caller's Editor
            // value becomes the notification kind.
            NotifyObj.State            = (WhatHappened)_Editor;
            NotifyObj.RegisterNumber   = RegAddress;
            NotifyObj.SenderName       = this.Name;
            // Notify is invoked directly, with no null check.
            Notify(NotifyObj);
        }

        public byte GetRegValue(byte RegAddress, bool ResetColors)
        {
            // ResetColors restores only the background colours from the write flags; foreground
            // colours are left as set.
            if (ResetColors)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (_RegStruct[RegAddress].Bit[i].WriteEnabled)
                    {
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.BackColor = ColorBack_Normal;
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.SelectionBackColor = ColorBack_Normal;
                    }
                    else
                    {
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.BackColor = ColorBack_WriteEnabledFalse;
                        dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.SelectionBackColor = ColorBack_WriteEnabledFalse;
                    }
                }

            }
            try
            {
                // The value cell holds hex text. Anything unparseable, such as the initial "-"
                // every row starts with, makes this method return 0.
                return byte.Parse(dataGridView1.Rows[RegAddress].Cells[ColumnRegisterValue].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                return 0;
            }
        }

        //
        // Read Button
        //
        public void SetRegReadEnabled(byte RegAddress, bool ReadEnabled)
        {
            if (ReadEnabled)
            {
                // The button text doubles as the flag. The click and edit handlers compare against
                // exactly these strings.
                dataGridView1.Rows[RegAddress].Cells[ColumnReadButton].Value = "R";
            }
            else
            {
                dataGridView1.Rows[RegAddress].Cells[ColumnReadButton].Value = "-";
            }
        }

        public bool GetRegReadEnabled(byte RegAddress)
        {
            // Compares the cell value with the literal "R" set by SetRegReadEnabled.
            return dataGridView1.Rows[RegAddress].Cells[ColumnReadButton].Value == "R";
        }

        //
        // Write Button
        //
        public void SetRegWriteEnabled(byte RegAddress, bool WriteEnabled)
        {
            if (WriteEnabled)
            {
                // Enabling the register enables all eight bits, overriding any earlier per-bit
                // write settings. Only the background colours, not the selection colours, are
                // updated.
                dataGridView1.Rows[RegAddress].Cells[ColumnWriteButton].Value = "W";
                for (int i = 0; i <= 7; i++)
                {
                    _RegStruct[RegAddress].Bit[i].WriteEnabled = true;
                    dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.BackColor = ColorBack_Normal;
                }

                dataGridView1.Rows[RegAddress].Cells[ColumnRegisterValue].Style.BackColor = ColorBack_Normal;
            }
            else
            {
                // Disabling sets the button text to "-", which the click handler ignores and which
                // makes CellEndEdit revert any typed value.
                dataGridView1.Rows[RegAddress].Cells[ColumnWriteButton].Value = "-";
                for (int i = 0; i <= 7; i++)
                {
                    _RegStruct[RegAddress].Bit[i].WriteEnabled = false;
                    dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Style.BackColor = ColorBack_WriteEnabledFalse;
                }

                dataGridView1.Rows[RegAddress].Cells[ColumnRegisterValue].Style.BackColor = ColorBack_WriteEnabledFalse;
            }
        }

        public bool GetRegWriteEnabled(byte RegAddress)
        {
            // Compares the cell value with the literal "W" set by SetRegWriteEnabled.
            return dataGridView1.Rows[RegAddress].Cells[ColumnWriteButton].Value == "W";
        }

        //
        // Bitvalue
        //
        public void SetBitValue(byte RegAddress, byte BitPosition, byte BitValue, Editor _Editor)
        {
            // get value: calculate new register content
            dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Value = (BitValue & 0x01).ToString();

            // The value cell is briefly set to "00" and is then overwritten below by the value
            // rebuilt from all eight bit cells.
            int RegValue = 0;
            dataGridView1.Rows[RegAddress].Cells[ColumnRegisterValue].Value = RegValue.ToString("X2");
            // This has been added to support the Editable Bit Cell behaviour, Changed from Normal or whatever colour only when the change is done by the user,otherwise Read should not change anything
            if (_RegStruct[RegAddress].Bit[BitPosition].WriteEnabled)
            {
                // The background depends only on the write flag, so a light-gray "changed in grid"
                // marking is cleared.
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.BackColor = ColorBack_Normal;
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionBackColor = ColorBack_Normal;
            }
            else
            {
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.BackColor = ColorBack_WriteEnabledFalse;
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionBackColor = ColorBack_WriteEnabledFalse;
            }

            // Compared against the shadow before it is updated at the end of this method. A
            // differing bit turns red.
            int VCurrent = (_RegStruct[RegAddress].ShadowValue >> BitPosition) & 0x01;
            if (VCurrent == BitValue)
            {
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.ForeColor = ColorFore_Normal;
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionForeColor = ColorFore_Normal;
            }
            else
            {
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.ForeColor = ColorFore_ChangeFromOutside;
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionForeColor = ColorFore_ChangeFromOutside;
            }
            // ------------------------------------------

            // Ignore '-' characters
            string PotentiallyNonNumericStringCharacter;
            // Rebuilds the byte from the bit cell texts, with "-" counted as 0. For example, bits
            // 7..0 of "-","-","-","-","1","0","1","1" give 8+2+1 = 0x0B.
            for (int i = 0; i <= 7; i++)
            {
                PotentiallyNonNumericStringCharacter = dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - i].Value.ToString();
                
                if (PotentiallyNonNumericStringCharacter == "-")
                {
                    PotentiallyNonNumericStringCharacter = "0";
                }
                
                // Any cell text other than "0", "1" or "-" makes int.Parse throw here, and the
                // exception is not caught.
                RegValue = RegValue + (int.Parse(PotentiallyNonNumericStringCharacter) << i);
            }

            // Display new register value
            dataGridView1.Rows[RegAddress].Cells[ColumnRegisterValue].Value = RegValue.ToString("X2");


            // ------------------------------------------
            // Shadow Value
            _RegStruct[RegAddress].ShadowValue = (byte)RegValue;

            // Notify EditableRegisterShadow
            StatusObject NotifyObj = new StatusObject();
            // The caller's Editor value is cast numerically to the notification kind, as in
            // SetRegValue.
            NotifyObj.State            = (WhatHappened)_Editor;
            NotifyObj.RegisterNumber   = RegAddress;
            NotifyObj.SenderName       = this.Name;
            Notify(NotifyObj);
        }

        public byte GetBitvalue(byte RegAddress, byte BitPosition)
        {
            // Reading a bit also resets that bit's background from its write flag.
            if (_RegStruct[RegAddress].Bit[BitPosition].WriteEnabled)
            {
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.BackColor = ColorBack_Normal;
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionBackColor = ColorBack_Normal;
            }
            else
            {
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.BackColor = ColorBack_WriteEnabledFalse;
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionBackColor = ColorBack_WriteEnabledFalse;
            }

            // Only the text "1" returns 1, so a "-" cell reads as 0.
            if (dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Value.ToString() == "1")
                return 1;
            else
                return 0;
        }

        #region Read and Write Keys Options
        public void SetBitReadEnabled(byte RegAddress, byte BitPosition, Boolean ReadEnabled)
        {
            // Only the flag is stored. SetRegValue consults it to decide whether to display the
            // bit.
            _RegStruct[RegAddress].Bit[BitPosition].ReadEnabled = ReadEnabled;
        }

        public Boolean GetBitReadEnabled(byte RegAddress, byte BitPosition, Boolean ReadEnabled)
        {
            // The third parameter is not used; the stored flag is returned.
            return _RegStruct[RegAddress].Bit[BitPosition].ReadEnabled;
        }

        public void SetBitWriteEnabled(byte RegAddress, byte BitPosition, Boolean WriteEnabled)
        {
            // Changes the bit's flag and background only. The row's W/- button text is left
            // unchanged, and the click handler requires both to allow toggling.
            _RegStruct[RegAddress].Bit[BitPosition].WriteEnabled = WriteEnabled;
            if (WriteEnabled)
            {
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.BackColor = ColorBack_Normal;
            }
            else
            {
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.BackColor = ColorBack_WriteEnabledFalse;
            }
        }

        public Boolean GetBitWriteEnabled(byte RegAddress, byte BitPosition, Boolean WriteEnabled)
        {
            return _RegStruct[RegAddress].Bit[BitPosition].WriteEnabled;
        }
        #endregion

        #region Names and Tooltips
        public void SetRegName(byte RegAddress, string RegName)
        {
            // The name goes into column 0's text; the description is kept as that cell's tooltip.
            dataGridView1.Rows[RegAddress].Cells[ColumnRegisterName].Value = RegName;
        }

        public string GetRegName(byte RegAddress)
        {
            // The cell value is assumed non-null; the constructor fills every row with "Register
            // n".
            return dataGridView1.Rows[RegAddress].Cells[ColumnRegisterName].Value.ToString();
        }

        public void SetRegDescription(byte RegAddress, string RegDescription)
        {
            // The description is stored only as the tooltip of the name cell.
            dataGridView1.Rows[RegAddress].Cells[ColumnRegisterName].ToolTipText = RegDescription;
        }

        public string GetRegDescription(byte RegAddress)
        {
            return dataGridView1.Rows[RegAddress].Cells[ColumnRegisterName].ToolTipText;
        }

        public void SetBitName(byte RegAddress, Byte BitPosition, string BitName)
        {
            // The bit name is stored only as the bit cell's tooltip, and the constructor clears
            // these tooltips to empty.
            dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].ToolTipText = BitName;
        }

        public string GetBitName(byte RegAddress, Byte BitPosition)
        {
            return dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].ToolTipText;
        }
        #endregion

        //
        // Motioning through the Register Map
        //
        public void SetBitHighLight(byte RegAddress, byte BitPosition, bool YesOrNo)
        {
            // With YesOrNo true, the current colours are saved and the hover colours applied. With
            // false, the saved colours are written back.
            if (YesOrNo)
            {
                // Save colors
                PreviousForeColor[BitPosition] = dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.ForeColor;
                PreviousBackColor[BitPosition] = dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.BackColor;

                // Set hover colors
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.ForeColor = ColorFore_Hover;
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.BackColor = ColorBack_Hover;

                // Selected
                if (dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Selected)
                {
                    // Selection colours are saved only when the cell is selected. The restore
                    // branch always writes back this single shared pair, which holds either the
                    // colours from the last selected highlight or the initial Control defaults.
                    SelectedSavedForeColor = dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionForeColor;
                    SelectedSavedBackColor = dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionBackColor;
                    dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionForeColor = ColorFore_Hover;
                    dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionBackColor = ColorBack_Hover;
                }
            }
            else
            {
                // Restore colors
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.ForeColor = PreviousForeColor[BitPosition];
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.BackColor = PreviousBackColor[BitPosition];
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionForeColor = SelectedSavedForeColor;
                dataGridView1.Rows[RegAddress].Cells[ColumnBit0 - BitPosition].Style.SelectionBackColor = SelectedSavedBackColor;
            }
        }


        //
        //  Constructors
        //
        public Registers()
        {
            // InitializeComponent must run first, because everything below uses the columns and
            // the grid it creates.
            InitializeComponent();

            #region Object Initialize
            // Register
            for (int i = 0; i <= 255; i++)
            {
                // Creates one RegStruct per possible byte address, matching the 256 rows added
                // below.
                _RegStruct[i] = new RegStruct();
            }
            #endregion

            // Column Sizes
            RegName.AutoSizeMode   = DataGridViewAutoSizeColumnMode.AllCells;
            // These widths override the designer's widths. RegName auto-sizes to its content, so
            // the total width depends on the longest register name.
            RegAddress.Width       = 25;
            int BitWidth           = 17;
            D0.Width               = BitWidth;
            D1.Width               = BitWidth;
            D2.Width               = BitWidth;
            D3.Width               = BitWidth;
            D4.Width               = BitWidth;
            D5.Width               = BitWidth;
            D6.Width               = BitWidth;
            D7.Width               = BitWidth;
            Data.Width             = 27;
            Read.Width             = 25;
            Write.Width            = 25;

            // ReadOnly Cells
            RegName.ReadOnly       = true;
            RegAddress.ReadOnly    = true;
            D0.ReadOnly            = true;
            D1.ReadOnly            = true;
            D2.ReadOnly            = true;
            D3.ReadOnly            = true;
            D4.ReadOnly            = true;
            D5.ReadOnly            = true;
            D6.ReadOnly            = true;
            D7.ReadOnly            = true;
            // The value column is the only editable one. The bit cells change only through clicks
            // handled in CellContentClick.
            Data.ReadOnly          = false;
            Read.ReadOnly          = true;
            Write.ReadOnly         = true;

            // Alignment, center all of them except the RegisterName
            RegName.DefaultCellStyle.Alignment    = DataGridViewContentAlignment.MiddleRight;
            // RegName above it is actually right-aligned, not centred; all the other columns are
            // centred.
            RegAddress.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            D0.DefaultCellStyle.Alignment         = DataGridViewContentAlignment.MiddleCenter;
            D1.DefaultCellStyle.Alignment         = DataGridViewContentAlignment.MiddleCenter;
            D2.DefaultCellStyle.Alignment         = DataGridViewContentAlignment.MiddleCenter;
            D3.DefaultCellStyle.Alignment         = DataGridViewContentAlignment.MiddleCenter;
            D4.DefaultCellStyle.Alignment         = DataGridViewContentAlignment.MiddleCenter;
            D5.DefaultCellStyle.Alignment         = DataGridViewContentAlignment.MiddleCenter;
            D6.DefaultCellStyle.Alignment         = DataGridViewContentAlignment.MiddleCenter;
            D7.DefaultCellStyle.Alignment         = DataGridViewContentAlignment.MiddleCenter;
            Data.DefaultCellStyle.Alignment       = DataGridViewContentAlignment.MiddleCenter;
            Write.DefaultCellStyle.Alignment      = DataGridViewContentAlignment.MiddleCenter;
            Read.DefaultCellStyle.Alignment       = DataGridViewContentAlignment.MiddleCenter;

            // Not-sortable
            RegName.SortMode       = DataGridViewColumnSortMode.NotSortable;
            RegAddress.SortMode    = DataGridViewColumnSortMode.NotSortable;
            D0.SortMode            = DataGridViewColumnSortMode.NotSortable;
            D1.SortMode            = DataGridViewColumnSortMode.NotSortable;
            D2.SortMode            = DataGridViewColumnSortMode.NotSortable;
            D3.SortMode            = DataGridViewColumnSortMode.NotSortable;
            D4.SortMode            = DataGridViewColumnSortMode.NotSortable;
            D5.SortMode            = DataGridViewColumnSortMode.NotSortable;
            D6.SortMode            = DataGridViewColumnSortMode.NotSortable;
            D7.SortMode            = DataGridViewColumnSortMode.NotSortable;
            Data.SortMode          = DataGridViewColumnSortMode.NotSortable;
            Write.SortMode         = DataGridViewColumnSortMode.NotSortable;
            Read.SortMode          = DataGridViewColumnSortMode.NotSortable;

            // Background, set to Control so that there is no change when row is selected
            RegName.DefaultCellStyle.BackColor     = SystemColors.Control;
            // The name and address cells share the Control background. Their selection colours
            // were set to Control in InitializeComponent, so selecting a row does not recolour
            // them.
            RegAddress.DefaultCellStyle.BackColor  = SystemColors.Control;

            // Set up rows
            for (int i = 0; i < 256; i++)
            {
                // Thirteen values, one per column: the name, a two-digit hex address, "-" for the
                // eight bits and for the value cell, then the "W" and "R" button texts.
                dataGridView1.Rows.Add("Register " + i.ToString(), i.ToString("X2"), "-", "-", "-", "-", "-", "-", "-", "-", "-", "W", "R");

                // Disable tooltiptext for Bits
                for (int j = 0; j <= 7; j++)
                {
                    // Columns 2 to 9 are the bit cells; their tooltips start empty until
                    // SetBitName fills them.
                    dataGridView1.Rows[i].Cells[j + 2].ToolTipText = "";
                }
            }

            // With the defaults, the height is 23 + 28*22 + 1 = 640 pixels.
            sizeIt(NRows);
        }

        private void setWidth()        
        {
            //----- Total Dimension
            // Calculate Registers Width
            int NewWidth = RegName.Width + RegAddress.Width +
                           D0.Width + D1.Width + D2.Width + D3.Width + D4.Width + D5.Width + D6.Width + D7.Width + 
                           Read.Width + Write.Width + 45;
            // Keeps the current height and recomputes only the width from the column widths plus a
            // fixed margin.
            int NewHeight = Size.Height;

            // Set New Width
            dataGridView1.Size = new System.Drawing.Size(NewWidth, NewHeight);
            Size = new System.Drawing.Size(NewWidth, NewHeight);
        }

        private void sizeIt(int NRows)
        {
            // Total Width of Table
            int NewWidth = RegName.Width + RegAddress.Width +
                           D0.Width + D1.Width + D2.Width + D3.Width + D4.Width + D5.Width + D6.Width + D7.Width + 
                           Read.Width + Write.Width + 47;
            
            // Total Height of Table
            int NewHeight  = ColHeaderHeight + NRows * RowHeight + 1;

            // Set New 
            dataGridView1.Size = new System.Drawing.Size(NewWidth, NewHeight);
            // Sets the grid and the control to the same size, so the grid fills the control. The
            // vertical scrollbar reaches rows beyond NRows.
            Size = new System.Drawing.Size(NewWidth, NewHeight);
        }
        

      // Events

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {           
            // Perform only for valid rows, headers not needed
            if (e.RowIndex >= 0)
            {
                #region Manage clicks
                // In Editable column
                if (e.ColumnIndex == ColumnRegisterValue)
                {
                    // A click on the value cell starts editing immediately; CellBeginEdit and
                    // CellEndEdit then handle the typed value.
                    dataGridView1.BeginEdit(true);
                }

                // A Write-button click is reported only while the button text is "W"; a "-" cell
                // is ignored.
                if (e.ColumnIndex == ColumnWriteButton && dataGridView1.Rows[e.RowIndex].Cells[ColumnWriteButton].Value == "W")
                {
                    // Notify EditableRegisterShadow
                    StatusObject NotifyObj = new StatusObject();
                    NotifyObj.State            = WhatHappened.WriteButtonClicked;
                    // Button notifications carry bit position 0 because they concern the whole
                    // register.
                    NotifyObj.BitPosition      = 0; 
                    NotifyObj.RegisterNumber   = (byte)e.RowIndex;
                    NotifyObj.SenderName       = this.Name;
                    Notify(NotifyObj);
                }
                // The Read-button case works the same way, keyed on the text "R".
                if (e.ColumnIndex == ColumnReadButton && dataGridView1.Rows[e.RowIndex].Cells[ColumnReadButton].Value == "R")
                {
                    // Notify EditableRegisterShadow
                    StatusObject NotifyObj = new StatusObject();
                    NotifyObj.State            = WhatHappened.ReadButtonClicked;
                    NotifyObj.BitPosition      = 0;
                    NotifyObj.RegisterNumber   = (byte)e.RowIndex;
                    NotifyObj.SenderName       = this.Name;
                    Notify(NotifyObj);
                }
                #endregion

                // Toggle only if Write is enabled
                // Ignore if when CellContentClick Occur at ColumnWriteButton and dataGridView1.Rows[e.RowIndex].Cells[ColumnWriteButton].Value == "W"
                // Ignore if when CellContentClick Occur at ColumnReadButton and dataGridView1.Rows[e.RowIndex].Cells[ColumnReadButton].Value == "R"
                // Action only if 
                // when CellContentClick Occur at one of the bits, and dataGridView1.Rows[e.RowIndex].Cells[ColumnWriteButton].Value == "W"
                if (e.ColumnIndex <= ColumnBit0 && e.ColumnIndex >= 2 &&
                    dataGridView1.Rows[e.RowIndex].Cells[ColumnWriteButton].Value.ToString().Contains("W") &&      // Enbled for write
                    _RegStruct[e.RowIndex].Bit[ColumnBit0 - e.ColumnIndex].WriteEnabled)      // Enabled for write
                {

                    //----- VALUE
                    // Actual Value
                    if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Contains("-"))
                    {
                        // If the clicked bit still shows "-", the click does not toggle. Instead,
                        // every writable bit is set to "0" and the value cell to "00".
                        for (int i = 0; i <= 7; i++)
                        {
                            if (_RegStruct[e.RowIndex].Bit[i].WriteEnabled)
                            {
                                dataGridView1.Rows[e.RowIndex].Cells[ColumnBit0 - i].Value = "0";
                            }
                        }
                        dataGridView1.Rows[e.RowIndex].Cells[ColumnRegisterValue].Value = 0.ToString("X2");
                    }

                    else
                    {
                        // Toggles the bit text between "1" and "0".
                        if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Contains("1"))
                        {
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                        }
                        else if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Contains("0"))
                        {
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1"; 
                        }

                        // Update Register Value
                        int RegValue = 0;
                        for (int i = 0; i <= 7; i++)
                        {
                            string PotentiallyNonNumericStringCharacter = dataGridView1.Rows[e.RowIndex].Cells[ColumnBit0 - i].Value.ToString();
                            try
                            {
                                // Cells that are not numbers, such as "-" on non-writable bits,
                                // throw here and are skipped, so they count as 0.
                                RegValue = RegValue + (int.Parse(PotentiallyNonNumericStringCharacter) << i);
                            }
                            catch
                            {
                            }
                        }
                        dataGridView1.Rows[e.RowIndex].Cells[ColumnRegisterValue].Value = RegValue.ToString("X2");

                        // Change back color
                        int VNew     = (RegValue >> (ColumnBit0 - e.ColumnIndex)) & 0x01;
                        // The shift amount is the bit position. For example, column 6 is bit 9-6 =
                        // 3.
                        int VCurrent = (_RegStruct[e.RowIndex].ShadowValue >> (ColumnBit0 - e.ColumnIndex)) & 0x01;
                        if (VNew != VCurrent)
                        {
                            // A light-gray background flags a bit the user has changed away from
                            // the shadow value. Clicking it back restores the normal background.
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor                              = ColorBack_ChangeFromInside;
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = ColorBack_ChangeFromInside;
                        }
                        else
                        {
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor                              = ColorBack_Normal;
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = ColorBack_Normal;
                        }
                    }

                    // Notify EditableRegisterShadow
                    StatusObject NotifyObj = new StatusObject();
                    // Two notifications follow in order: first which bit was clicked, then that
                    // the register value changed in the grid. The shadow value itself is not
                    // updated here.
                    NotifyObj.State            = WhatHappened.BitClicked;
                    NotifyObj.BitPosition      = (byte)(ColumnBit0 - e.ColumnIndex);
                    NotifyObj.RegisterNumber   = (byte)e.RowIndex;
                    NotifyObj.SenderName       = this.Name;
                    Notify(NotifyObj);

                    // Notify EditableRegisterShadow
                    NotifyObj = new StatusObject();
                    NotifyObj.State            = WhatHappened.RegisterValueEdited_ByGrid;
                    NotifyObj.RegisterNumber   = (byte)e.RowIndex;
                    NotifyObj.SenderName       = this.Name;
                    Notify(NotifyObj);
                }
            }
        }


        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Typed values are accepted only while the row's Write button shows "W". Otherwise the
            // text from CellBeginEdit is put back.
            if (dataGridView1.Rows[e.RowIndex].Cells[ColumnWriteButton].Value == "W")
            {
                #region User Entered Correct New RegValue
                //----- Update Bit Displays
                try
                {
                    // If user has entered correct new value
                    byte RegValue = byte.Parse(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    // Normalises the text to two upper-case hex digits, so "a" becomes "0A".
                    // Values above FF, such as "100", fail byte.Parse and are reverted in the
                    // catch.
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = RegValue.ToString("X2");

                    for (int i = 0; i <= 7; i++)
                    {
                        // Change only those that are enabled by the programmer
                        if (_RegStruct[e.RowIndex].Bit[i].WriteEnabled)
                        {
                            // Only write-enabled bits take the new value; the other bit cells keep
                            // their text.
                            dataGridView1.Rows[e.RowIndex].Cells[ColumnBit0 - i].Value = ((RegValue >> i) & 0x01).ToString();
                        }
                    }

                    // Notify EditableRegisterShadow
                    StatusObject NotifyObj = new StatusObject();
                    // The shadow value is not changed here; listeners are only told that the grid
                    // value was edited.
                    NotifyObj.State            = WhatHappened.RegisterValueEdited_ByGrid;
                    NotifyObj.BitPosition      = 0;
                    NotifyObj.RegisterNumber   = (byte)e.RowIndex;
                    NotifyObj.SenderName       = this.Name;
                    Notify(NotifyObj);
                }
                catch
                {
                    // If user Entered Incorrect Value
                    dataGridView1.Rows[e.RowIndex].Cells[ColumnRegisterValue].Value = PreviousRegValue;
                }
                #endregion
            }
            else
            {
                // With writing disabled, any edit is discarded by putting back the value captured
                // at edit start.
                dataGridView1.Rows[e.RowIndex].Cells[ColumnRegisterValue].Value = PreviousRegValue;
            }

            //----- Update Background Colors if Register Value Changed
            int RegisterValue;
            try
            {
                // The value cell is re-read after the accept-or-revert step above, so an
                // unparseable restored text, such as the initial "-", colours as 0.
                RegisterValue = int.Parse(dataGridView1.Rows[e.RowIndex].Cells[ColumnRegisterValue].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                RegisterValue = 0;
            }


            // Change back color if Bit did not change from outside
            for (int i = 0; i < 8; i++)
            {
                // Only write-enabled bits get their background recomputed. Non-writable bits keep
                // their own colour.
                if (_RegStruct[e.RowIndex].Bit[i].WriteEnabled)
                {
                    int VNew = (RegisterValue >> i) & 0x01;
                    int VCurrent = (_RegStruct[e.RowIndex].ShadowValue >> i) & 0x01;
                    // A light-gray background marks bits that differ from the shadow. For example,
                    // shadow 0x0F and typed 0x0E mark only bit 0.
                    if (VNew != VCurrent)
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[ColumnBit0 - i].Style.BackColor = ColorBack_ChangeFromInside;
                        dataGridView1.Rows[e.RowIndex].Cells[ColumnBit0 - i].Style.SelectionBackColor = ColorBack_ChangeFromInside;
                    }
                    else
                    {
                        // Default back color
                        dataGridView1.Rows[e.RowIndex].Cells[ColumnBit0 - i].Style.BackColor = ColorBack_Normal;
                        dataGridView1.Rows[e.RowIndex].Cells[ColumnBit0 - i].Style.SelectionBackColor = ColorBack_Normal;
                    }
                }
            }
        }

        /// <summary>
        /// Set only when an edit begins on the value column. CellEndEdit restores it when the typed
        /// value is rejected.
        /// </summary>
        string PreviousRegValue;
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == ColumnRegisterValue)
            {
                // The text is captured before the user types, so a rejected edit can be restored.
                PreviousRegValue = dataGridView1.Rows[e.RowIndex].Cells[ColumnRegisterValue].Value.ToString();
            }
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Hover is reported only for bit cells in real rows, that is rows at index 0 or higher
            // and columns 2 to 9.
            if (e.RowIndex >= 0 && e.ColumnIndex <= ColumnBit0 && e.ColumnIndex >= 2)
            {
                StatusObject NotifyObj = new StatusObject();
                NotifyObj.State = WhatHappened.BitHovered;
                NotifyObj.BitPosition = (byte)(ColumnBit0 - e.ColumnIndex);
                NotifyObj.RegisterNumber = (byte)e.RowIndex;
                try
                {
                    // Any exception raised by Notify, including the one thrown when there is no
                    // handler, is swallowed here.
                    NotifyObj.SenderName = this.Name;
                    Notify(NotifyObj);
                }
                catch
                {
                }
            }
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // This mirrors CellMouseEnter, reporting the end of a hover over a bit cell.
            if (e.RowIndex >= 0 && e.ColumnIndex <= ColumnBit0 && e.ColumnIndex >= 2)
            {
                StatusObject NotifyObj = new StatusObject();
                NotifyObj.State = WhatHappened.BitHoverEnd;
                NotifyObj.BitPosition = (byte)(ColumnBit0 - e.ColumnIndex);
                NotifyObj.RegisterNumber = (byte)e.RowIndex;
                try
                {
                    NotifyObj.SenderName = this.Name;
                    Notify(NotifyObj);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The designer's component container is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called from Dispose(true); the base class
            // handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the grid and its thirteen columns. The order of the AddRange list fixes the
        /// column indices that the constants at the top depend on.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.RegName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Write = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Read = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RegName,
            this.RegAddress,
            this.D7,
            this.D6,
            this.D5,
            this.D4,
            this.D3,
            this.D2,
            this.D1,
            this.D0,
            this.Data,
            this.Write,
            this.Read});
            this.dataGridView1.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(756, 846);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            // 
            // RegName
            // 
            this.RegName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.RegName.DefaultCellStyle = dataGridViewCellStyle2;
            this.RegName.HeaderText = "Reg";
            this.RegName.Name = "RegName";
            this.RegName.ReadOnly = true;
            this.RegName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RegName.ToolTipText = "Register Name";
            this.RegName.Width = 52;
            // 
            // RegAddress
            // 
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.RegAddress.DefaultCellStyle = dataGridViewCellStyle3;
            this.RegAddress.HeaderText = "A";
            this.RegAddress.Name = "RegAddress";
            this.RegAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RegAddress.ToolTipText = "Register Address";
            // 
            // D7
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.D7.DefaultCellStyle = dataGridViewCellStyle4;
            this.D7.HeaderText = "7";
            this.D7.Name = "D7";
            this.D7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.D7.ToolTipText = "Bit 7";
            // 
            // D6
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.D6.DefaultCellStyle = dataGridViewCellStyle5;
            this.D6.HeaderText = "6";
            this.D6.Name = "D6";
            this.D6.ReadOnly = true;
            this.D6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.D6.ToolTipText = "Bit 6";
            // 
            // D5
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.D5.DefaultCellStyle = dataGridViewCellStyle6;
            this.D5.HeaderText = "5";
            this.D5.Name = "D5";
            this.D5.ReadOnly = true;
            this.D5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.D5.ToolTipText = "Bit 5";
            // 
            // D4
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.D4.DefaultCellStyle = dataGridViewCellStyle7;
            this.D4.HeaderText = "4";
            this.D4.Name = "D4";
            this.D4.ReadOnly = true;
            this.D4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.D4.ToolTipText = "Bit 4";
            // 
            // D3
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.D3.DefaultCellStyle = dataGridViewCellStyle8;
            this.D3.HeaderText = "3";
            this.D3.Name = "D3";
            this.D3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.D3.ToolTipText = "Bit 3";
            // 
            // D2
            // 
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.D2.DefaultCellStyle = dataGridViewCellStyle9;
            this.D2.HeaderText = "2";
            this.D2.Name = "D2";
            this.D2.ReadOnly = true;
            this.D2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.D2.ToolTipText = "Bit 2";
            // 
            // D1
            // 
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.D1.DefaultCellStyle = dataGridViewCellStyle10;
            this.D1.HeaderText = "1";
            this.D1.Name = "D1";
            this.D1.ReadOnly = true;
            this.D1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.D1.ToolTipText = "Bit 1";
            // 
            // D0
            // 
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.D0.DefaultCellStyle = dataGridViewCellStyle11;
            this.D0.HeaderText = "0";
            this.D0.Name = "D0";
            this.D0.ReadOnly = true;
            this.D0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.D0.ToolTipText = "Bit 0";
            // 
            // Data
            // 
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.Data.DefaultCellStyle = dataGridViewCellStyle12;
            this.Data.HeaderText = "D";
            this.Data.Name = "Data";
            this.Data.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Data.ToolTipText = "Register Value";
            // 
            // Write
            // 
            this.Write.HeaderText = "W";
            this.Write.Name = "Write";
            this.Write.ReadOnly = true;
            this.Write.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Write.Text = "W";
            this.Write.ToolTipText = "Write Register";
            // 
            // Read
            // 
            this.Read.HeaderText = "R";
            this.Read.Name = "Read";
            this.Read.ReadOnly = true;
            this.Read.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Read.Text = "R";
            this.Read.ToolTipText = "Read Register";
            // 
            // Registers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "Registers";
            this.Size = new System.Drawing.Size(777, 837);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The single grid that holds all displayed register state; it fills the whole control.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegAddress;
        /// <summary>
        /// D7 through D0 occupy columns 2 to 9 in that order, so the column for bit i is ColumnBit0
        /// - i.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn D7;
        private System.Windows.Forms.DataGridViewTextBoxColumn D6;
        private System.Windows.Forms.DataGridViewTextBoxColumn D5;
        private System.Windows.Forms.DataGridViewTextBoxColumn D4;
        private System.Windows.Forms.DataGridViewTextBoxColumn D3;
        private System.Windows.Forms.DataGridViewTextBoxColumn D2;
        private System.Windows.Forms.DataGridViewTextBoxColumn D1;
        private System.Windows.Forms.DataGridViewTextBoxColumn D0;
        /// <summary>
        /// The only editable column, holding the register value as two hex digits, or "-" until a
        /// value is set.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.DataGridViewButtonColumn Write;
        private System.Windows.Forms.DataGridViewButtonColumn Read;
    }
}
