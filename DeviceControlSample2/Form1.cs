/*
 * Runs a Windows Forms front end for three networked point-of-sale devices through one device SDK:
 * a receipt printer, a line display and a scanner. Form1_Load fills the interface combo with a
 * single TCP/IP entry, seeds the address and port boxes, and creates the three device objects that
 * every click handler then shares until FormClosed disposes them. Each device follows a connect,
 * use, disconnect sequence, and the handlers report the SDK's integer result codes in message
 * boxes. Print jobs are built between two TransactionPrint calls, and only the closing call's
 * result is checked. Scanner status and data arrive through events and are marshalled to the UI
 * thread with Invoke before touching controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using com.citizen.sdk;
using System.Diagnostics;

namespace DeviceControlSample2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created in Form1_Load, not in the constructor, and used by every printer handler;
        /// disposed in Form1_FormClosed.
        /// </summary>
        private ESCPOSPrinter printer;
        /// <summary>
        /// Created in Form1_Load and shared by the line display handlers.
        /// </summary>
        private LineDisplay display;
        /// <summary>
        /// Created in Form1_Load; its two events are subscribed there once, so the handlers stay
        /// attached across repeated connect and disconnect cycles.
        /// </summary>
        private Scanner scanner;

        public Form1()
        {
            // Builds the controls and wires every button's Click plus the form's Load and
            // FormClosed events, so the device objects only exist once Load has run.
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

            // Set Interface
            DataTable dtInf = new DataTable("ComboBox");

            // The column names must match DisplayMember and ValueMember below.
            dtInf.Columns.Add("Display", typeof(System.String));
            // Int32 is required because the search and connect handlers unbox SelectedValue with
            // an (int) cast; any other column type would make that cast throw
            // InvalidCastException.
            dtInf.Columns.Add("Value", typeof(System.Int32));

            // Add TCP/IP only in this sample.
            dtInf.Rows.Add("WiFi", 0);

            // Binding the table makes each row one combo entry; with one row, every handler sees
            // the value 0.
            comboBoxType.DataSource = dtInf;
            comboBoxType.DisplayMember = "Display";
            comboBoxType.ValueMember = "Value";

            // Selecting the first row ensures SelectedValue is not null when a handler casts it;
            // unboxing null to int would throw.
            comboBoxType.SelectedIndex = 0;

            // Set addresses and ports
            TxtAddress1.Text = "192.168.234.100";	// Printer address
            // All three devices default to the same host and differ only by port.
            TxtAddress2.Text = "192.168.234.100";	// LineDisplay address
            TxtAddress3.Text = "192.168.234.100";	// Scanner address

            // Ports are kept as text and parsed only when Connect is pressed, so bad input is
            // caught per device.
            TxtPort1.Text = "9100";	// Printer port
            TxtPort2.Text = "9200";	// LineDisplay port
            TxtPort3.Text = "9210";	// Scanner port
            // "Stopped" on light gray is the same idle state the scanner disconnect handler
            // restores.
            TxtStatus.Text = "Stopped"; // Scanner status 
            TxtStatus.BackColor = Color.LightGray; // Scanner status 

            // All three objects are created before the user can click anything, so the handlers
            // never see a null device.
            printer = new ESCPOSPrinter();
            display = new LineDisplay();
            scanner = new Scanner();

            // Status values arrive in OnStatusUpdateEvent and scanned bytes in OnDataEvent; both
            // may run off the UI thread.
            scanner.StatusUpdateEvent += new StatusUpdateEventHandler(OnStatusUpdateEvent);
            scanner.DataEvent += new DataEventHandler(OnDataEvent);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each object is disposed once when the form closes; no Disconnect call is made here.
            printer.Dispose();
            display.Dispose();
            scanner.Dispose();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Passed by ref so SearchCitizenPrinter can report its own result code alongside the
            // returned list.
            int ResultCode = (int) ResultCodes.SUCCESS;

            // CHange the mouse.
            Cursor curCursor = Cursor.Current;
            // Shows the wait cursor while the search blocks the UI thread, then restores whatever
            // cursor was showing before.
            Cursor.Current = Cursors.WaitCursor;
            
            // The interface value comes from the combo (0 for the only entry); the 5 is passed
            // through to the SDK as is.
            CitizenPrinterInfo[] PrinterList = printer.SearchCitizenPrinter((int)comboBoxType.SelectedValue, 5, ref ResultCode);

            Cursor.Current = curCursor;

            // Any non-success code is shown as "not found" and the result list is not used.
            if (ResultCode != (int) ResultCodes.SUCCESS)
            {
                MessageBox.Show("Printer not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using fSearch fSrch = new fSearch();

            // ShowDialog is modal, so SelectedAddress is read only after the dialog closes; the
            // using declaration disposes the dialog when the method returns.
            fSrch.PrinterList = PrinterList;
            fSrch.ShowDialog();

            // Check the selected printer IP
            if (fSrch.SelectedAddress != "")
            {
                // One chosen address fills all three boxes, matching the single-host defaults; the
                // port boxes stay unchanged.
                TxtAddress1.Text = fSrch.SelectedAddress;
                TxtAddress2.Text = fSrch.SelectedAddress;
                TxtAddress3.Text = fSrch.SelectedAddress;
                return;
            }            
        }

        // Printer Connect
        private void BtnPrinterConnect_Click(object sender, EventArgs e)
        {
            int ResultCode;

            // Interface
            int selInt = (int)comboBoxType.SelectedValue;
            // The address text is passed to Connect without validation; only the port is checked.
            string address = TxtAddress1.Text;
            int port;
            try
            {
                // Non-numeric text, or a number too large for an int, stops here, before Connect is
                // called. The display and scanner ports get the same check.
                port = int.Parse(TxtPort1.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Uses the combo's interface value, so all three devices connect over the same
            // interface type.
            ResultCode = printer.Connect(selInt, address, port);
            if (ResultCode == (int) ResultCodes.SUCCESS)
            {
                MessageBox.Show("Printer Connect Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The raw numeric code is shown, not a name, so it must be matched against
                // ResultCodes by hand.
                MessageBox.Show("Printer Connect Error: " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }

        // Printer Disconnect
        private void BtnPrinterDisconnect_Click(object sender, EventArgs e)
        {
            int ResultCode;

            // Result is reported as is; the handler does not check whether a connection existed.
            ResultCode = printer.Disconnect();
            if (ResultCode == (int) ResultCodes.SUCCESS)
            {
                MessageBox.Show("Printer Disconnect Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Printer Disconnect Error: " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnPrinterStatus_Click(object sender, EventArgs e)
        {
            int ResultCode;

            // Status() is only queried after PrinterCheck succeeds; on failure just the error code
            // is shown.
            ResultCode = printer.PrinterCheck();
            if (ResultCode == (int)ResultCodes.SUCCESS)
            {
                String strMsg;
                int PrinterStatus;

                strMsg = "PrinterCheck() : Success\n";

                // Status() returns a bit mask; STATUS_NORMAL is compared as a whole value before
                // any single bit is tested.
                PrinterStatus = printer.Status();
                strMsg += "\nStatus() : ";
                if (PrinterStatus == (int)PrinterStatusBits.STATUS_NORMAL)
                {
                    strMsg += "\n\t * Normal ( No Error )";
                }
                else
                {
                    // Each flag is tested independently, so several lines can appear; with cover
                    // open and paper empty both set, two items are listed. A mask with none of
                    // these three bits yields the header with no items.
                    if ((PrinterStatus & (int)PrinterStatusBits.STATUS_COVER_OPEN) > 0)
                    {
                        strMsg += "\n\t * Cover Open";
                    }

                    if ((PrinterStatus & (int)PrinterStatusBits.STATUS_RECEIPT_EMPTY) > 0)
                    {
                        strMsg += "\n\t * Paper Empty";
                    }

                    if ((PrinterStatus & (int)PrinterStatusBits.STATUS_OFF_LINE) > 0)
                    {
                        strMsg += "\n\t * Printer Offline";
                    }
                }

                MessageBox.Show(strMsg, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
            else
            {
                MessageBox.Show("PrinterCheck() Error : " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnSamplePrint_Click(object sender, EventArgs e)
        {
            // Sets UTF-8 before any text is queued for this receipt.
            printer.SetEncoding("UTF-8");
            // Opens the transaction; its return value is not checked, so a failure here only
            // surfaces through the closing call.
            printer.TransactionPrint((int)ActionTypes.NORMAL);
            printer.PrintTextPCFont("ABC Shop\n", 1, "Arial", 25, 264, 100, 100);

            printer.PrintText("\nThank you very much.\nLooking forward to your visit again.\n", 1, (int)Alignment.CENTER, (int)PrinterStyle.NONE);
            // DateTime.Now.ToString() uses the current culture's format, so the printed date
            // layout varies by machine.
            printer.PrintText(DateTime.Now.ToString() + "\n\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);

            // Columns are aligned with hand-padded spaces, which only line up with a fixed-width
            // font.
            printer.PrintText("1001  Hamburger          4   12.00\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintText("1002  French fries       2    4.00\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintText("1003  Orange juice       2    3.00\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintText("1004  Apple juice        1    1.50\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintText("1005  Coke               2    2.00\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);

            // The label is underlined and the amount plain, sent as two calls that print on one
            // line.
            printer.PrintText("\nSub Total  ", 1, (int)Alignment.LEFT, (int)PrinterStyle.UNDERLINED);
            // Totals are literal text, not computed: 12.00 + 4.00 + 3.00 + 1.50 + 2.00 = 22.50,
            // plus 1.80 tax gives 24.30; changing an item line needs these edited by hand.
            printer.PrintText("       22.50", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);

            printer.PrintText("\nTax        ", 1, (int)Alignment.LEFT, (int)PrinterStyle.UNDERLINED);
            printer.PrintText("        1.80", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);

            printer.PrintText("\nTotal       24.30\n\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.UNDERLINED);

            printer.PrintBarCode("100000000012", (int)BarCodeType.JAN13, 80, 4, 1, (int)HRIPosition.BELOW);
            printer.PrintText("\n", 1, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            // The cut is queued inside the transaction so it happens after the barcode and
            // trailing newline.
            printer.CutPaper((int)Cutting.FULL_CUT);
            // Only this closing call's result decides which message box appears.
            int ResultCode = printer.TransactionPrint((int)ActionTypes.DOUBLE);

            if (ResultCode == (int) ResultCodes.SUCCESS)
            {
                MessageBox.Show("Print Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Print Error: " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnBarcodePrint_Click(object sender, EventArgs e)
        {
            // No SetEncoding call is made here, so this job uses whatever encoding the printer
            // object currently holds.
            printer.TransactionPrint((int)ActionTypes.NORMAL);
            printer.PrintText("[ UPC-A ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            // Each symbology gets a text caption line before it, and all use the same height,
            // width, alignment and HRI position below.
            printer.PrintBarCode("123456789012", (int)BarCodeType.UPCA, 100, 3, (int)Alignment.LEFT, (int)HRIPosition.BELOW);
            printer.PrintText("\n\n[ JAN-13 ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintBarCode("123456789012", (int)BarCodeType.JAN13, 100, 3, (int)Alignment.LEFT, (int)HRIPosition.BELOW);
            printer.PrintText("\n\n[ CODE 39 ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintBarCode("ABC123", (int)BarCodeType.CODE39, 100, 3, (int)Alignment.LEFT, (int)HRIPosition.BELOW);
            printer.PrintText("\n\n[ CODE 128 ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintBarCode("ABCD1234", (int)BarCodeType.CODE128, 100, 3, (int)Alignment.LEFT, (int)HRIPosition.BELOW);
            printer.PrintText("\n\n[ CODABAR ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintBarCode("A23456789A", (int)BarCodeType.CODABAR, 100, 3, (int)Alignment.LEFT, (int)HRIPosition.BELOW);
            printer.PrintText("\n\n[ QR Code ]\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.PrintQRCode("http://www.sample-shop.example/", (int)com.citizen.sdk.Width.WIDTH_6, (int)ECC.ECC_49, (int)Alignment.LEFT);
            // Blank lines feed the QR code clear of the cutter before the cut.
            printer.PrintText("\n\n\n", (int)PrinterFonts.FONT_A, (int)Alignment.LEFT, (int)PrinterStyle.NONE);
            printer.CutPaper((int)Cutting.FULL_CUT);
            // As with the sample receipt, only the closing TransactionPrint result is reported.
            int ResultCode = printer.TransactionPrint((int)ActionTypes.DOUBLE);

            if (ResultCode == (int) ResultCodes.SUCCESS)
            {
                MessageBox.Show("Print Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Print Error: " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region LineDisply
        private void BtnDisplayConnect_Click(object sender, EventArgs e)
        {
            int ResultCode;

            // Interface
            int selInt = (int)comboBoxType.SelectedValue;
            string address = TxtAddress2.Text;
            int port;
            try
            {
                port = int.Parse(TxtPort2.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Same flow as the printer connect, using the second address and port boxes.
            ResultCode = display.Connect(selInt, address, port);
            if (ResultCode == (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("LineDisplay Connect Success. ", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("LineDisplay Connect Error: " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void BtnDisplayDisconnect_Click(object sender, EventArgs e)
        {
            int ResultCode;
            ResultCode = display.Disconnect();

            if (ResultCode == (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("LineDisplay Disconnect Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("LineDisplay Disconnect Error: " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnDisplayStatus_Click(object sender, EventArgs e)
        {
            int ResultCode;

            // Only DisplayCheck's result is shown; unlike the printer, no status bits are read.
            ResultCode = display.DisplayCheck();

            if (ResultCode == (int)ResultCodes.SUCCESS)
            {
                String strMsg;
                strMsg = "DisplayCheck() : Success\n";
                MessageBox.Show(strMsg, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("DisplayCheck() Error : " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnSampleDisplay_Click(object sender, EventArgs e)
        {
            // Encoding is set on every press, before any text is sent.
            display.SetEncoding("Shift_JIS");
            // Clearing first means the greeting starts on an empty screen rather than after
            // leftover text.
            display.ClearDisplay();
            display.DisplayText("Thank you so much!");
            // Moves the cursor so the price appears in a separate place from the greeting.
            display.SetCursorPosition(13, 2);
            // Only this last call's result is checked; results of the clear, first text and cursor
            // move are ignored.
            int ResultCode = display.DisplayText("$299.99-", true);
            if (ResultCode == (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Display Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Display Error: " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnClearDisplay_Click(object sender, EventArgs e)
        {
            // Shares the "Display Success." wording with the sample handler.
            int ResultCode = display.ClearDisplay();
            if (ResultCode == (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Display Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Display Error: " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Scanner
        private void BtnScannerConnect_Click(object sender, EventArgs e)
        {
            int ResultCode;

            // Interface
            int selInt = (int)comboBoxType.SelectedValue;
            string address = TxtAddress3.Text;
            int port;
            try
            {
                port = int.Parse(TxtPort3.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // On success no message is shown; the status box changes only when a StatusUpdateEvent
            // reports online or offline.
            ResultCode = scanner.Connect(selInt, address, port);

            if (ResultCode != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Scanner Connect Error: " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // Clears earlier scans so ShowData's separator logic restarts with no leading line
                // break.
                TxtScanData.Text = "";
            }
       }

        private void BtnScannerDisconnect_Click(object sender, EventArgs e)
        {
            int ResultCode;
            ResultCode = scanner.Disconnect();
            if (ResultCode != (int)ResultCodes.SUCCESS)
            {
                MessageBox.Show("Scanner Disconnect Error: " + ResultCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Resets the box directly, since the display would otherwise keep the last Online
                // or Offline state.
                TxtStatus.Text = "Stopped";
                TxtStatus.BackColor = Color.LightGray;
            }
        }

       	private void OnStatusUpdateEvent(int status)
		{
			// Every status value is traced, including ones not handled below.
			Trace.WriteLine("Status: "+status);
			// Only online and offline change the box; any other value is logged and leaves it as
			// it was.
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

		// note: this receives data from the scanner thread
		private delegate void SetDataCallback(string text);
		/// <summary>
		/// Delegate signatures match ShowStatus and ShowData so each can pass itself to Invoke.
		/// </summary>
		private delegate void SetStatusCallback(string text, Color bgcolor);

		private void ShowStatus(string text, Color bgcolor)
        {
            // True when called from a thread other than the one that created the text box, as with
            // scanner events.
            if (this.TxtStatus.InvokeRequired)
            {
                SetStatusCallback d = new SetStatusCallback(ShowStatus);

                // Invoke runs ShowStatus again on the UI thread, where the else branch applies the
                // change; the event thread waits until it finishes.
                this.Invoke(d, new object[] { text, bgcolor });
            }
            else
            {
				this.TxtStatus.Text = text;
				this.TxtStatus.BackColor = bgcolor;
            }
        }

		void OnDataEvent(byte[] data)
		{
			// Each event's bytes are decoded as UTF-8 on their own before display.
			ShowData(Encoding.UTF8.GetString(data));
		}

		void ShowData(string text)
		{
			// Same marshalling pattern as ShowStatus: re-enter on the UI thread via Invoke.
			if (TxtScanData.InvokeRequired)
			{
				SetDataCallback d = new SetDataCallback(ShowData);
				Invoke(d, new object[] { text });
			}
			else
			{
				// A separator is added only when text already exists, so scans "A" then "B" show
				// as "A\r\nB" with no leading blank line.
				if (TxtScanData.Text.Length > 0)
					TxtScanData.AppendText("\r\n");
				this.TxtScanData.AppendText(text);
			}
		}
        #endregion
    }
}
