/*
 * Checks the second device sample, which keeps its printer, display and scanner connections open
 * between clicks. Each click answers with exact message texts that carry result codes. The tests
 * connect first, then run jobs over that held connection, and check StandIn's bytes and screen.
 * They also cover refusals: a second connect, a disconnect with nothing open, printing before
 * connecting, a bad port and device faults StandIn is started with. The last test checks that
 * closing the window leaves all three devices disconnected.
 */
using System.Text;
using Xunit;

/// <summary>DeviceControlSample2: each job through its real Form1, the stand-in as the device.</summary>
public class DeviceControlSample2Tests
{
    internal static FormDriver Open(StandIn device) => FormDriver.Sample(() => new DeviceControlSample2.Form1(), device);

    [Fact]
    public void SearchReportsNothingFoundKeepsTheAddressesOnCancelAndFillsThemOnOK()
    {
        // The form is built without a device here, so the first search runs while no StandIn
        // exists.
        using (FormDriver form = new FormDriver(() => new DeviceControlSample2.Form1()))
        {
            Assert.Equal(new[] { "Printer not found." }, form.ClickExpecting("BtnSearch"));
            // The StandIn is never read; it only has to exist so the next searches find something.
            using (new StandIn())
            {
                form["TxtAddress1"] = form["TxtAddress2"] = form["TxtAddress3"] = "";
                var done = form.Click("BtnSearch");
                // Cancelling must leave the blanked addresses as they are and still dispose the
                // dialog.
                form.AnswerSearch(false);
                form.Finish(done);
                Assert.Equal("", form["TxtAddress1"]);
                Assert.True(form.SearchDialog.IsDisposed, "the closed search dialog is disposed");

                // The same form searches again, so cancelling did not leave it unable to search.
                done = form.Click("BtnSearch");
                form.AnswerSearch(true);
                form.Finish(done);
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.1", "127.0.0.1" },
                    new[] { form["TxtAddress1"], form["TxtAddress2"], form["TxtAddress3"] });
            }
        }
    }

    [Fact]
    public void ConnectHoldsTheConnectionUntilDisconnect()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open(device))
        {
            Assert.Equal(new[] { "Printer Connect Success." }, form.ClickExpecting("BtnPrinterConnect"));
            // While the first connection is held, a second connect is refused with 1001. After the
            // disconnect, a second disconnect gets 1002.
            Assert.Equal(new[] { "Printer Connect Error: 1001" }, form.ClickExpecting("BtnPrinterConnect"));
            Assert.Contains("Normal ( No Error )", form.ClickExpecting("BtnPrinterStatus")[0]);
            Assert.Equal(new[] { "Printer Disconnect Success." }, form.ClickExpecting("BtnPrinterDisconnect"));
            Assert.Equal(new[] { "Printer Disconnect Error: 1002" }, form.ClickExpecting("BtnPrinterDisconnect"));
        }
    }

    [Fact]
    public void StatusListsCoverOpenAndPaperEmptyTogetherAndPrintingReportsTheCover()
    {
        // StandIn starts with both faults set, so the status has to list both, one per line, and a
        // print job fails with 1201.
        using (StandIn device = new StandIn("--cover-open", "--paper-empty"))
        using (FormDriver form = Open(device))
        {
            form.ClickExpecting("BtnPrinterConnect");
            string status = form.ClickExpecting("BtnPrinterStatus")[0];
            Assert.Equal("PrinterCheck() : Success\n\nStatus() : \n\t * Cover Open\n\t * Paper Empty", status);
            Assert.Equal(new[] { "Print Error: 1201" }, form.ClickExpecting("BtnBarcodePrint"));
        }
    }

    [Fact]
    public void SamplePrintPrintsTheReceiptOverTheHeldConnection()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open(device))
        {
            form.ClickExpecting("BtnPrinterConnect");
            Assert.Equal(new[] { "Print Success." }, form.ClickExpecting("BtnSamplePrint"));
            byte[] printed = device.Printed();
            string text = Encoding.UTF8.GetString(printed);
            Assert.True(Bytes.Contains(printed, 0x1D, 0x76, 0x30, 0), "the shop name as a raster image");
            Assert.Contains("1005  Coke               2    2.00\n", text);
            // The total is padded to fit the receipt, and a blank line follows it.
            Assert.Contains("\nTotal       24.30\n\n", text);
            Assert.Contains("\x1Dk\x43\x0C" + "100000000012", text);
            Assert.True(Bytes.Contains(printed, 0x1D, 0x56, 65, 0), "full cut");
        }
    }

    [Fact]
    public void BarcodePrintSendsTheBarcodesAndTheQRCode()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open(device))
        {
            form.ClickExpecting("BtnPrinterConnect");
            Assert.Equal(new[] { "Print Success." }, form.ClickExpecting("BtnBarcodePrint"));
            string text = Encoding.ASCII.GetString(device.Printed());
            // The bytes after the label set the height (GS h), the width (GS w) and the text
            // position (GS H) before the barcode, and the test fixes their order.
            Assert.Contains("[ CODABAR ]\n\x1Dh\x64\x1Dw\x03\x1DH\x02\x1Dk\x47\x0A" + "A23456789A", text);
            // The two GS ( k blocks come before the URL data, each with its parameter, so both
            // settings reach the device ahead of the QR data.
            Assert.Contains("\x1D(k\x03\x00\x31\x43\x06\x1D(k\x03\x00\x31\x45\x31", text);
            Assert.Contains("http://www.sample-shop.example/", text);
        }
    }

    [Fact]
    public void PrintingBeforeConnectAndAPortThatIsNoNumberOrTooLargeAreRefused()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open(device))
        {
            // Nothing is connected yet, so this job returns 1002 and leaves the port checks below
            // as the only other path.
            Assert.Equal(new[] { "Print Error: 1002" }, form.ClickExpecting("BtnSamplePrint"));
            form["TxtPort1"] = "";
            Assert.Equal(new[] { "Port number invalid." }, form.ClickExpecting("BtnPrinterConnect"));
            form["TxtPort1"] = form["TxtPort2"] = form["TxtPort3"] = "99999999999";
            Assert.Equal(new[] { "Port number invalid." }, form.ClickExpecting("BtnPrinterConnect"));
            Assert.Equal(new[] { "Port number invalid." }, form.ClickExpecting("BtnDisplayConnect"));
            Assert.Equal(new[] { "Port number invalid." }, form.ClickExpecting("BtnScannerConnect"));
            // None of the refused attempts above sent any bytes.
            Assert.Empty(device.Printed());
        }
    }
}

/// <summary>DeviceControlSample2's line display and its closing, with the stand-in's display.</summary>
public class DeviceControlSample2DisplayTests
{
    [Fact]
    public void DisplayConnectStatusSampleAndClear()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = DeviceControlSample2Tests.Open(device))
        {
            Assert.Equal(new[] { "LineDisplay Connect Success. " }, form.ClickExpecting("BtnDisplayConnect"));
            Assert.Equal(new[] { "DisplayCheck() : Success\n" }, form.ClickExpecting("BtnDisplayStatus"));
            Assert.Equal(new[] { "Display Success." }, form.ClickExpecting("BtnSampleDisplay"));
            device.Screen("Thank you so much!  ", "            $299.99-");
            Assert.Equal(new[] { "Display Success." }, form.ClickExpecting("BtnSampleDisplay2"));
            // The second sample clears the display, leaving two rows of 20 spaces.
            device.Screen(new string(' ', 20), new string(' ', 20));
            Assert.Equal(new[] { "LineDisplay Disconnect Success." }, form.ClickExpecting("BtnDisplayDisconnect"));
            Assert.Equal(new[] { "DisplayCheck() Error : 1002" }, form.ClickExpecting("BtnDisplayStatus"));
        }
    }

    [Fact]
    public void ClosingTheWindowReleasesAllThreeConnectedDevices()
    {
        using (StandIn device = new StandIn())
        {
            FormDriver form = DeviceControlSample2Tests.Open(device);
            form.ClickExpecting("BtnPrinterConnect");
            form.ClickExpecting("BtnDisplayConnect");
            form.ClickExpecting("BtnScannerConnect", 0);
            form.Until(() => form.Field<System.Windows.Forms.TextBox>("TxtStatus").Text == "Online", "scanner online");
            form.Dispose();
            // Each field's own Disconnect returns 1002, the not-connected code, so Dispose has
            // already released all three.
            Assert.Equal(1002, form.Field<com.citizen.sdk.ESCPOSPrinter>("printer").Disconnect());
            Assert.Equal(1002, form.Field<com.citizen.sdk.LineDisplay>("display").Disconnect());
            Assert.Equal(1002, form.Field<com.citizen.sdk.Scanner>("scanner").Disconnect());
        }
    }
}
