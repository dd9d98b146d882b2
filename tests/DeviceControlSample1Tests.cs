/*
 * Drives the first device sample's real window through FormDriver and checks what StandIn then
 * reports: the bytes it printed, the two rows it shows and the codes it scanned. Each test opens a
 * fresh StandIn and form and disposes both. Print tests read the bytes as text and look for exact
 * command sequences. Search and port tests check the messages the form raises. Display and scanner
 * tests poll the form's text boxes, because the scanner reports its state and data some time after
 * the event.
 */
using System.Text;
using System.Windows.Forms;
using Xunit;

/// <summary>DeviceControlSample1: each job through its real Form1, the stand-in as the device.</summary>
public class DeviceControlSample1Tests
{
    /// <summary>
    /// FormDriver.Sample is handed the StandIn along with the form factory, so every test in both
    /// classes here builds its form the same way and reaches that device.
    /// </summary>
    internal static FormDriver Open(StandIn device) => FormDriver.Sample(() => new DeviceControlSample1.Form1(), device);

    [Fact]
    public void SamplePrint1PrintsItsTextInOneJobAndCuts()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open(device))
        {
            // The 0 expects the click to raise no message at all; the printed bytes are only read
            // once the job has finished.
            form.ClickExpecting("BtnSamplePrint1", 0);
            byte[] printed = device.Printed();
            string text = Encoding.UTF8.GetString(printed);
            Assert.Contains("Device Control Sample 1\n\n", text);
            Assert.Contains("\x1B" + "E\x01- Sample Print 1 -\n", text);
            Assert.Contains("\x1BM\x02\x1B" + "E\x00" + "1234567890", text);
            // Matched on the raw bytes, because the trailing zero byte would be awkward to express
            // in a string search.
            Assert.True(Bytes.Contains(printed, 0x1D, 0x56, 65, 0), "full cut");
        }
    }

    [Fact]
    public void SamplePrint2PrintsTheShopNameAsAnImageTheItemsAndTheBarcode()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open(device))
        {
            form.ClickExpecting("BtnSamplePrint2", 0);
            byte[] printed = device.Printed();
            string text = Encoding.UTF8.GetString(printed);
            Assert.True(Bytes.Contains(printed, 0x1D, 0x76, 0x30, 0), "the shop name as a raster image");
            Assert.Contains("\nThank you very much.\nLooking forward to your visit again.\n", text);
            // Item rows are fixed-width columns, so a single space too many or too few anywhere in
            // the padding fails this match.
            Assert.Contains("1003  Orange juice       2    3.00\n", text);
            // The underline on (ESC - 1) and underline off (ESC - 0) bracket only the label, so
            // the amount 22.50 prints without the underline.
            Assert.Contains("\x1B-\x01\nSub Total  \x1B-\x00       22.50", text);
            Assert.Contains("\x1Dk\x43\x0C" + "100000000012", text);
        }
    }

    [Fact]
    public void BarcodePrintSendsEachSymbologyAndTheQRCode()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open(device))
        {
            form.ClickExpecting("BtnSamplePrint3", 0);
            string text = Encoding.ASCII.GetString(device.Printed());
            // In each GS k form the byte after the symbology is the data length: 0x0C is 12 for
            // the twelve digits, 0x06 is 6 for ABC123 and 0x0A is 10.
            Assert.Contains("\x1Dk\x41\x0C" + "123456789012", text);
            Assert.Contains("\x1Dk\x43\x0C" + "123456789012", text);
            Assert.Contains("\x1Dk\x45\x06" + "ABC123", text);
            Assert.Contains("\x1Dk\x49\x0A{BABCD1234", text);
            Assert.Contains("\x1Dk\x47\x0A" + "A23456789A", text);
            Assert.Contains("\x1D(k\x25\x00\x31\x50\x30http://www.printer-vendor.example/", text);
        }
    }

    [Fact]
    public void SearchFillsTheThreeAddressesAndAPortThatIsNoNumberOrTooLargeIsRefused()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open(device))
        {
            form["TxtAddress1"] = form["TxtAddress2"] = form["TxtAddress3"] = "";
            var done = form.Click("BtnSearch");
            Assert.Equal(new[] { new[] { "127.0.0.1", "02:00:00:00:91:00" } }, form.AnswerSearch(true));
            form.Finish(done);
            Assert.Equal("127.0.0.1", form["TxtAddress3"]);
            Assert.True(form.SearchDialog.IsDisposed, "the closed search dialog is disposed");

            // The port holds the letter O twice, so it fails to parse as a number.
            form["TxtPort1"] = "91OO";
            Assert.Equal(new[] { "Port number invalid." }, form.ClickExpecting("BtnSamplePrint1"));
            // Eleven nines is larger than 65535 and larger than Int32.MaxValue. All three ports
            // are set, so every button that connects is refused the same way.
            form["TxtPort1"] = form["TxtPort2"] = form["TxtPort3"] = "99999999999";
            Assert.Equal(new[] { "Port number invalid." }, form.ClickExpecting("BtnSamplePrint1"));
            Assert.Equal(new[] { "Port number invalid." }, form.ClickExpecting("BtnSampleDisplay1"));
            Assert.Equal(new[] { "Port number invalid." }, form.ClickExpecting("BtnScannerConnect"));
        }
    }
}

/// <summary>DeviceControlSample1's line display and scanner, with the stand-in's.</summary>
public class DeviceControlSample1DisplayAndScannerTests
{
    [Fact]
    public void SampleDisplay1And2ShowTheirTwoRows()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = DeviceControlSample1Tests.Open(device))
        {
            form.ClickExpecting("BtnSampleDisplay1", 0);
            // Each row is checked at its full width of 20 characters, so the padding and the
            // right-aligned price are part of the check.
            device.Screen("New York steak      ", "             $89.99-");
            form.ClickExpecting("BtnSampleDisplay2", 0);
            device.Screen("Thank you so much!  ", "            $299.99-");
        }
    }

    [Fact]
    public void ScannerGoesOnlineListsEachCodeGoesOfflineAndStopsOnDisconnect()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = DeviceControlSample1Tests.Open(device))
        {
            form.ClickExpecting("BtnScannerConnect", 0);
            // The scanner changes TxtStatus on its own thread, so the test polls with Until rather
            // than reading the box once.
            form.Until(() => form.Field<TextBox>("TxtStatus").Text == "Online", "scanner online");
            device.Scan("4901234567894");
            device.Scan("ABC-123");
            // Each code ends up on its own line, joined with CRLF, in the order it was scanned.
            form.Until(() => form.Field<TextBox>("TxtScanData").Text == "4901234567894\r\nABC-123", "two codes, two lines");
            // Ending input on the device side is what drives the status to Offline, with no click
            // from the form.
            device.EndInput();
            form.Until(() => form.Field<TextBox>("TxtStatus").Text == "Offline", "scanner offline");
            form.ClickExpecting("BtnScannerDisconnect", 0);
            // Unlike the states reached while scanning, Stopped is read straight away after the
            // click returns, with no polling.
            Assert.Equal("Stopped", form["TxtStatus"]);
        }
    }
}
