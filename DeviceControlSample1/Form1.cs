/*
 * A Windows Forms front end that drives three networked devices, a receipt printer, a line display
 * and a barcode scanner, through one long-lived SDK object each. The objects are created and the
 * scanner's events hooked in Form1_Load, and all three are disposed in Form1_FormClosed. Each
 * print or display click parses its port box, connects, sends a fixed sequence of commands,
 * disconnects, and only then reports any error. The scanner instead stays connected between its
 * Connect and Disconnect clicks, and its status and data events are marshalled onto the UI thread
 * before they touch the form's text boxes.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using com.citizen.sdk;

namespace DeviceControlSample1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shared by all printer handlers; it stays null until Form1_Load runs, so no button
        /// handler may run before the form has loaded.
        /// </summary>
        ESCPOSPrinter printer = null;
        LineDisplay display = null;
        /// <summary>
        /// Unlike the printer and display, the scanner keeps one connection open across clicks, so
        /// its state outlives any single handler.
        /// </summary>
        Scanner scanner = null;

        public Form1()
        {
            // Builds the designer's controls; the data-bound defaults are set later in Form1_Load.
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The combo box binds to this table: "Display" gives the visible text and "Value"
            // gives the integer port type that every handler casts from SelectedValue.
            DataTable dt = new DataTable("ComboBox");

            dt.Columns.Add("Display", typeof(string));
            // Typed as int so that the (int) cast on SelectedValue unboxes without error; a value
            // of another type here would make that cast throw.
            dt.Columns.Add("Value", typeof(int));

            // WiFi is the only row, so every connect and search call receives port type 0.
            dt.Rows.Add("WiFi", 0);

            comboBoxType.DataSource = dt;
            comboBoxType.DisplayMember = "Display";
            comboBoxType.ValueMember = "Value";
            comboBoxType.SelectedIndex = 0;     // Display "WiFi".

            TxtAddress1.Text = "192.168.234.100";
            TxtAddress2.Text = "192.168.234.100";
            TxtAddress3.Text = "192.168.234.100";
            TxtPort1.Text = "9100";
            TxtPort2.Text = "9200";
            TxtPort3.Text = "9210";
            TxtStatus.Text = "Stopped";
            TxtStatus.BackColor = Color.LightGray;

            // The device objects are built only after the text boxes are filled; no handler reads
            // them during Load.
            printer = new ESCPOSPrinter();
            display = new LineDisplay();
            scanner = new Scanner();
            // Both handlers are attached once, before any Connect, so no event from the first
            // scanner session can be missed.
            scanner.StatusUpdateEvent += new StatusUpdateEventHandler(OnStatusUpdateEvent);
            scanner.DataEvent += new DataEventHandler(OnDataEvent);

        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes all three objects on close, whether or not a device is still connected.
            printer.Dispose();
            display.Dispose();
            scanner.Dispose();
        }


        // Search printer by WiFi.
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Starts at SUCCESS but is overwritten through the ref argument of the search call.
            int result = (int)ResultCodes.SUCCESS;
            CitizenPrinterInfo[] infoList;

            // Read before the search so the cursor is still normal if the cast throws.
            int portType = (int)comboBoxType.SelectedValue;

            // Change the cursor to a waiting state.
            Cursor cursor = Cursor.Current;
            // The search blocks the UI thread, so the wait cursor is the only feedback until it
            // returns.
            Cursor.Current = Cursors.WaitCursor;

            // The search reports its outcome through result, not through infoList; only result is
            // checked before the list is used.
            infoList = printer.SearchCitizenPrinter(portType, 5, ref result);

            // Cancel the cursor's waiting state to return it to normal.
            Cursor.Current = cursor;

            // Any non-success code, not only an empty list, is reported as "Printer not found."
            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Printer not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Display the printer list.
            using fSearch frmSearch = new fSearch();
            frmSearch.PrinterList = infoList;

            // Modal: execution resumes here only after the dialog is closed.
            frmSearch.ShowDialog();

            // Only a non-empty selection is copied, and it goes to all three address boxes, so
            // printer, display and scanner are then aimed at the same host while their ports stay
            // separate.
            if (frmSearch.SelectedAddress != "")
            {
                TxtAddress1.Text = frmSearch.SelectedAddress;
                TxtAddress2.Text = frmSearch.SelectedAddress;
                TxtAddress3.Text = frmSearch.SelectedAddress;

            }

        }


        private void BtnSamplePrint1_Click(object sender, EventArgs e)
        {
            int result;

            // Each print handler reads its settings afresh on every click, so edits to the boxes
            // take effect without restarting.
            int portType = (int)comboBoxType.SelectedValue;
            string address = TxtAddress1.Text;
            int portNumber;

            try
            {
                // Empty or non-numeric text raises FormatException, and a number too large for an
                // int OverflowException, so the message is shown and nothing is connected.
                portNumber = int.Parse(TxtPort1.Text);
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Connect opens the link for this one job; the handler returns early on failure, so
            // Disconnect is only called after a successful connect.
            result = printer.Connect(portType, address, portNumber);
            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Printer Connect Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Set on every job because each job uses a fresh connection.
            printer.SetEncoding("UTF-8");
            // Opens the bracket of print calls that the DOUBLE call at the end closes; only the
            // closing call's result is kept and checked.
            printer.TransactionPrint((int)ActionTypes.NORMAL);
            printer.PrintText("Device Control Sample 1\n\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintText("- Sample Print 1 -\n", 1, (int)Alignment.LEFT, 1);
            printer.PrintText("1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890\n", 2, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.CutPaper((int)Cutting.FULL_CUT);
            // This result decides whether the error box appears.
            result = printer.TransactionPrint((int)ActionTypes.DOUBLE);

            // Disconnects before the result is examined so the link is released even when printing
            // failed.
            printer.Disconnect();

            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Print Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnSamplePrint2_Click(object sender, EventArgs e)
        {
            int result;

            int portType = (int)comboBoxType.SelectedValue;
            string address = TxtAddress1.Text;
            int portNumber;

            try
            {
                // Same port check as the first sample: for example "9100" parses to 9100, while ""
                // or "91a0" falls to the catch below and stops the job before Connect.
                portNumber = int.Parse(TxtPort1.Text);
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            result = printer.Connect(portType, address, portNumber);
            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Printer Connect Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            printer.SetEncoding("UTF-8");
            printer.TransactionPrint((int)ActionTypes.NORMAL);
            // Prints the shop name in a PC font chosen by family name and size rather than a
            // printer font.
            printer.PrintTextPCFont("ABC Shop\n", 1, "Arial", 25, 264, 100, 100);
            printer.PrintText("\nThank you very much.\nLooking forward to your visit again.\n", 1, (int)Alignment.CENTER, (int)PrinterStyle.NONE);
            printer.PrintText(DateTime.Now.ToString() + "\n\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);

            // The item rows are fixed-width strings that rely on a monospaced printer font to line
            // their columns up.
            printer.PrintText("1001  Hamburger          4   12.00\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintText("1002  French fries       2    4.00\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintText("1003  Orange juice       2    3.00\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintText("1004  Apple juice        1    1.50\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintText("1005  Coke               2    2.00\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);

            // Label and amount are sent as two calls so that only the label is underlined; each
            // label call starts with a newline to move to the next row.
            printer.PrintText("\nSub Total  ", 1, (int)Alignment.LEFT, (int)PrinterStyle.UNDERLINED);
            printer.PrintText("       22.50", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintText("\nTax        ", 1, (int)Alignment.LEFT, (int)PrinterStyle.UNDERLINED);
            printer.PrintText("        1.80", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            // Hard-coded sum: 12.00 + 4.00 + 3.00 + 1.50 + 2.00 = 22.50, plus tax 1.80 gives
            // 24.30; changing an item line needs these three figures changed by hand.
            printer.PrintText("\nTotal       24.30\n\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.UNDERLINED);

            printer.PrintBarCode("100000000012", (int)BarCodeType.JAN13, 80, 4, 1, (int)HRIPosition.BELOW);

            printer.PrintText("\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);

            printer.CutPaper((int)Cutting.FULL_CUT);
            result = printer.TransactionPrint((int)ActionTypes.DOUBLE);

            printer.Disconnect();

            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Print Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void BtnBarcodePrint_Click(object sender, EventArgs e)
        {
            int result;

            int portType = (int)comboBoxType.SelectedValue;
            string address = TxtAddress1.Text;
            int portNumber;

            try
            {
                portNumber = int.Parse(TxtPort1.Text);
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            result = printer.Connect(portType, address, portNumber);
            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Printer Connect Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Unlike the two text samples, this job sets no encoding; every string it prints is
            // ASCII.
            printer.TransactionPrint((int)ActionTypes.NORMAL);
            printer.PrintText("[ UPC-A ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            // The same 12-digit string is printed first as UPC-A and then as JAN-13 just below,
            // which lets the two symbologies be compared.
            printer.PrintBarCode("123456789012", (int)BarCodeType.UPCA, 100, 3, (int)Alignment.LEFT, (int)HRIPosition.BELOW);
            printer.PrintText("\n\n[ JAN-13 ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintBarCode("123456789012", (int)BarCodeType.JAN13, 100, 3, (int)Alignment.LEFT, (int)HRIPosition.BELOW);
            printer.PrintText("\n\n[ CODE 39 ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintBarCode("ABC123", (int)BarCodeType.CODE39, 100, 3, (int)Alignment.LEFT, (int)HRIPosition.BELOW);
            printer.PrintText("\n\n[ CODE 128 ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintBarCode("ABCD1234", (int)BarCodeType.CODE128, 100, 3, (int)Alignment.LEFT, (int)HRIPosition.BELOW);
            printer.PrintText("\n\n[ CODABAR ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            // The leading and trailing letter in this data are part of the barcode content as
            // passed; they are not added by the code.
            printer.PrintBarCode("A23456789A", (int)BarCodeType.CODABAR, 100, 3, (int)Alignment.LEFT, (int)HRIPosition.BELOW);
            printer.PrintText("\n\n[ QR Code ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintQRCode("http://www.printer-vendor.example/", (int)com.citizen.sdk.Width.WIDTH_6, (int)ECC.ECC_49, (int)Alignment.LEFT);
            // Blank lines before the cut keep the last symbol clear of the cutter.
            printer.PrintText("\n\n\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);

            printer.CutPaper((int)Cutting.FULL_CUT);
            result = printer.TransactionPrint((int)ActionTypes.DOUBLE);

            printer.Disconnect();

            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Print Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void BtnSampleDisplay1_Click(object sender, EventArgs e)
        {
            int result;

            int portType = (int)comboBoxType.SelectedValue;
            // The display uses the second address and port pair, independent of the printer's.
            string address = TxtAddress2.Text;
            int portNumber;

            try
            {
                portNumber = int.Parse(TxtPort2.Text);
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Same connect, send, disconnect pattern as the printer, but without a transaction
            // bracket: each display call acts on its own.
            result = display.Connect(portType, address, portNumber);
            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("LineDisplay Connect Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Set on every click because each click opens a new connection.
            display.SetEncoding("Shift_JIS");

            // Clearing first means text left by the other display sample does not remain on
            // screen.
            display.ClearDisplay();
            display.DisplayText("New York steak", true);
            display.MoveCursor(-1, 1);
            // Only the last DisplayText result is kept; earlier calls' results are not checked.
            result = display.DisplayText("$89.99-");

            // Disconnects before reporting, as the print handlers do.
            display.Disconnect();

            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("LineDisplay Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void BtnSampleDisplay2_Click(object sender, EventArgs e)
        {
            int result;

            int portType = (int)comboBoxType.SelectedValue;
            string address = TxtAddress2.Text;
            int portNumber;

            try
            {
                portNumber = int.Parse(TxtPort2.Text);
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            result = display.Connect(portType, address, portNumber);
            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("LineDisplay Connect Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            display.SetEncoding("Shift_JIS");

            display.ClearDisplay();
            // Sets the first line, then moves the cursor explicitly before writing the price.
            display.DisplayText("Thank you so much!");
            display.SetCursorPosition(13, 2);
            result = display.DisplayText("$299.99-", true);

            display.Disconnect();

            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("LineDisplay Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Opens a connection that stays open after the handler returns; scan results then arrive
        /// through OnDataEvent until Disconnect is clicked.
        /// </summary>
        private void BtnScannerConnect_Click(object sender, EventArgs e)
        {
            int result;

            int portType = (int)comboBoxType.SelectedValue;
            string address = TxtAddress3.Text;
            int portNumber;

            try
            {
                portNumber = int.Parse(TxtPort3.Text);
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            result = scanner.Connect(portType, address, portNumber);
            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Scanner Connect Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Cleared only after a successful connect, so a failed attempt keeps the earlier
            // session's scans visible.
            TxtScanData.Text = "";
        }

        private void BtnScannerDisconnect_Click(object sender, EventArgs e)
        {
            int result;
            // Called even if no connection was made; the returned code decides the outcome.
            result = scanner.Disconnect();

            if (result != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Scanner Disconnect Error: " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reset here because OnStatusUpdateEvent only handles online and offline and so never
            // shows "Stopped" itself.
            TxtStatus.Text = "Stopped";
            TxtStatus.BackColor = Color.LightGray;
        }


        /// <summary>
        /// Raised by the scanner object, possibly off the UI thread, so it only reaches the text
        /// box through ShowStatus.
        /// </summary>
        private void OnStatusUpdateEvent(int status)
        {
            Trace.WriteLine("Status: " + status);

            // Any status other than online or offline is written to the trace output only and
            // leaves the box unchanged.
            switch (status)
            {
                case (int)StatusUpdate.STAT_ONLINE:
                    ShowStatus("Online", Color.LightGreen);
                    break;
                case (int)StatusUpdate.STAT_OFFLINE:
                    ShowStatus("Offline", Color.LightPink);
                    break;
            }
        }

        /// <summary>
        /// Delegate type whose signature matches ShowStatus, so the method can re-enter itself
        /// through Invoke.
        /// </summary>
        delegate void SetStatusCallback(string text, Color bgcolor);

        private void ShowStatus(string text, Color bgcolor)
        {
            // InvokeRequired is true when the caller is not the thread that created the text box;
            // the call is then re-posted to that thread with the same arguments.
            if (this.TxtStatus.InvokeRequired)
            {
                SetStatusCallback d = new SetStatusCallback(ShowStatus);
                // Invoke is synchronous, so the event thread waits here until the UI thread has
                // updated the box.
                this.Invoke(d, new object[] { text, bgcolor });
            }
            else
            {
                this.TxtStatus.Text = text;
                this.TxtStatus.BackColor = bgcolor;
            }
        }


        /// <summary>
        /// Every payload is decoded as UTF-8 text; bytes that are not valid UTF-8 are replaced
        /// rather than rejected.
        /// </summary>
        private void OnDataEvent(byte[] data)
        {
            ShowData(Encoding.UTF8.GetString(data));
        }

        delegate void SetDataCallback(string text);

        /// <summary>
        /// Follows the same thread-hop pattern as ShowStatus, then appends on the UI thread.
        /// </summary>
        private void ShowData(string text)
        {
            if (this.TxtScanData.InvokeRequired)
            {
                SetDataCallback d = new SetDataCallback(ShowData);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                // The separator is added only when text already exists: a first scan "ABC" gives
                // "ABC", and a second scan "DEF" gives "ABC\r\nDEF", with no leading blank line.
                if (this.TxtScanData.Text.Length > 0) this.TxtScanData.AppendText("\r\n");

                this.TxtScanData.AppendText(text);
            }
        }
    }
}
