/*
 * Tests the POS sample window, which finds its printer through a search on whichever interface the
 * combo box selects and then prints Shift_JIS receipts, slips and checks. Search fills the list
 * view, and each print job uses the selected row and the paper width chosen by a radio button. The
 * tests read StandIn's cumulative output as text and check column widths, totals, numbering and
 * command bytes. The last test checks the messages for a missing selection, an open cover and a
 * refused connection.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

/// <summary>POSApplication: search on each interface and each print job, the stand-in as the printer.</summary>
public class POSApplicationTests
{
    /// <summary>
    /// The message each print returns on success, with its result code 0 in parentheses.
    /// </summary>
    private const string Success = "正常終了  (0)";

    private static FormDriver Open()
    {
        return new FormDriver(() => new POSApplication.Form1());
    }

    /// <summary>Chooses the interface at this index of the combo box and searches; returns the rows.</summary>
    private static string[][] Search(FormDriver form, int index)
    {
        // ComboBox and ListView are touched through OnUi so they are only used on the form's UI
        // thread.
        FormDriver.OnUi(() => form.Field<ComboBox>("comboBox1").SelectedIndex = index);
        // Changing the interface must have emptied the list, so each search's rows can be told
        // apart from those of the one before.
        Assert.Equal(0, FormDriver.OnUi(() => form.Field<ListView>("listView1").Items.Count));
        form.ClickExpecting("BtnSearch", 0);
        // Only the first two columns of each row are kept, as pairs such as an address and a name.
        return FormDriver.OnUi(() => form.Field<ListView>("listView1").Items.Cast<ListViewItem>()
            .Select(i => new[] { i.SubItems[0].Text, i.SubItems[1].Text }).ToArray());
    }

    private static string Print(FormDriver form, string button, bool threeInch)
    {
        FormDriver.OnUi(() => form.Field<RadioButton>(threeInch ? "radioButton2" : "radioButton1").Checked = true);
        return form.ClickExpecting(button)[0];
    }

    [Fact]
    public void SearchOnEachInterfaceListsItsColumnsAndConnectReachesThePrinter()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open())
        {
            string[][][] expected =
            {
                new[] { new[] { "127.0.0.1", "02:00:00:00:91:00" } },
                new[] { new[] { "USB001", "Receipt Printer" } },
                new[] { new[] { "COM1", "" } },
                new[] { new[] { "LPT1", "" } },
                new[] { new[] { "02:00:00:00:b7:01", "Receipt Printer BT" } },
            };
            for (int index = 0; index < expected.Length; index++)
            {
                Assert.Equal(expected[index], Search(form, index));
                // A print after each search shows that the listed row can be connected to on that
                // interface.
                Assert.Equal(Success, Print(form, "BtnReceipt2", true));
            }
            // The serial open is checked through StandIn's log line, with its settings 9600, 0, 0.
            device.WaitFor(l => l == "printer: open com COM1 (baud, parity, flow control: 9600,0,0): OK");
            // One receipt per interface, so five headings in the output.
            Assert.Equal(5, Regex.Matches(device.PrintedText("Shift_JIS"), "領 収 書").Count);
        }
    }

    [Fact]
    public void ReceiptPadsItemRowsToThePaperWidthAndComputesTheTotals()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open())
        {
            Search(form, 0);
            Assert.Equal(Success, Print(form, "BtnReceipt", false));
            string two = device.PrintedText("Shift_JIS");
            Assert.Equal(Success, Print(form, "BtnReceipt", true));
            // PrintedText returns everything printed so far, so cutting off the first job's length
            // leaves only the second job.
            string three = device.PrintedText("Shift_JIS").Substring(two.Length);
            foreach (var paper in new[] { new { Text = two, Width = 32, Order = "00001" }, new { Text = three, Width = 48, Order = "00002" } })
            {
                // An item row starts with code 1001 to 1005 and ends at a newline or at an ESC or
                // GS byte.
                string[] rows = Regex.Matches(paper.Text, "100[1-5] [^\n\x1B\x1D]*").Cast<Match>().Select(m => m.Value).ToArray();
                Assert.Equal(5, rows.Length);
                // The width is counted in Shift_JIS bytes, where a full-width character takes two,
                // so rows mixing kana and digits must still come to exactly 32 or 48.
                Assert.All(rows, r => Assert.Equal(paper.Width, System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(r)));
                Assert.Matches("1001 +ハンバーガー +4 +.1200$", rows[0]);
                // The amounts add up: 2,190 before tax plus 175 tax gives 2,365.
                Assert.Matches("税　抜 +\x1D!\x00 +.2,190\n", paper.Text);
                Assert.Matches("消費税 +\x1D!\x00 +.175\n", paper.Text);
                Assert.Matches("合　計 +.2,365\n", paper.Text);
                // The order number goes up by one for each receipt printed, 00001 and then 00002.
                Assert.Contains("11点     " + paper.Order + "     田中", paper.Text);
            }
            // The bytes after the raster command are fixed too, so the logo's size parameters are
            // part of the check.
            Assert.True(Bytes.Contains(device.Printed(), 0x1D, 0x76, 0x30, 0, 20, 0, 48, 0), "the shop logo as a raster image");
        }
    }

    [Fact]
    public void ReceiptNoteShowsTheTaxedTotalAndTheCompanyNameAsAnImage()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open())
        {
            Search(form, 0);
            Assert.Equal(Success, Print(form, "BtnReceipt2", false));
            string text = device.PrintedText("Shift_JIS");
            Assert.Contains("領 収 書", text);
            Assert.Contains("  No.00001\n\n", text);
            Assert.Matches("  .     2,365- \n\n", text);
            Assert.True(Bytes.Contains(device.Printed(), 0x1D, 0x76, 0x30, 0), "the company name as a raster image");
        }
    }

    [Fact]
    public void SingleItemSlipsPrintOneNumberedSlipAndOneCutPerItem()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open())
        {
            Search(form, 0);
            Assert.Equal(Success, Print(form, "BtnCooking", true));
            string text = device.PrintedText("Shift_JIS");
            // Each slip carries the next number in the sequence, 00001 to 00005, one per item.
            Assert.Equal(new[] { "00001", "00002", "00003", "00004", "00005" },
                Regex.Matches(text, "(\\d{5})    2名    田中").Cast<Match>().Select(m => m.Groups[1].Value));
            // Five full cuts, one after each slip.
            Assert.Equal(5, Regex.Matches(text, "\x1DV\x41\x00").Count);
            // The quantity 4 comes right before the font, bold, underline and size commands, and
            // the name is padded with 14 spaces.
            Assert.Contains(" 4  \x1BM\x00\x1B" + "E\x00\x1B-\x00\x1D!\x01ハンバーガー" + new string(' ', 14), text);
        }
    }

    [Fact]
    public void ServingSlipPrintsTheTableOfItemsOnOneSlip()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open())
        {
            Search(form, 0);
            Assert.Equal(Success, Print(form, "BtnServing", false));
            string text = device.PrintedText("Shift_JIS");
            Assert.Contains("調理一枚\n", text);
            Assert.Contains("  00001\n", text);
            Assert.Contains("│オレンジジュース  \x1B", text);
            Assert.Single(Regex.Matches(text, "\x1DV\x41\x00"));
            // The table is drawn with a spacing of 24 (ESC 3 0x18) set before its top-left corner,
            // and a different spacing is set again only after its bottom-right corner.
            Assert.True(text.IndexOf("\x1B\x33\x18") < text.IndexOf("┏") && text.IndexOf("┛") < text.IndexOf("\x1B\x33\x22"), "line spacing 24 around the table");
        }
    }

    [Fact]
    public void GuestCheckLaysOutItsHeaderInPageModeAndPrintsTheTotals()
    {
        using (StandIn device = new StandIn())
        using (FormDriver form = Open())
        {
            Search(form, 0);
            Assert.Equal(Success, Print(form, "BtnCheck", true));
            byte[] printed = device.Printed();
            string text = device.PrintedText("Shift_JIS");
            // One run enters page mode (ESC L), sets both positions to zero and sets the direction
            // to 0 before anything is laid out.
            Assert.True(Bytes.Contains(printed, 0x1B, 0x4C, 0x1D, 0x24, 0, 0, 0x1B, 0x24, 0, 0, 0x1B, 0x54, 0), "page mode, positions, direction");
            Assert.True(Bytes.Contains(printed, 0x1B, 0x57, 0x40, 0x01, 0, 0, 0xD2, 0, 0x98, 0), "the second print area");
            Assert.Contains("伝　票　　  00001\n", text);
            // The form feed (0x0C) ends page mode and is followed straight away by the line
            // spacing and the table.
            Assert.Matches("\x0C\x1B\x33\x18┏", text);
            Assert.Matches("┃　小　計　│ +2190│消　費　税│ +175┃", text);
            Assert.Matches("\x1D!\x01 +2365\x1B", text);
            Assert.Contains("\x1Dk\x41\x0C" + "123456789012", text);
        }
    }

    [Fact]
    public void NoRowARefusedConnectionAndAnOpenCoverAreReported()
    {
        using (FormDriver form = Open())
        {
            // No StandIn exists and no row has been selected, so the job stops before any
            // connection is tried.
            Assert.Equal(new[] { "アドレスが選択されていません。" }, form.ClickExpecting("BtnReceipt"));
            using (new StandIn("--cover-open"))
            {
                Search(form, 0);
                // The cover fault set on StandIn comes back with code 1201.
                Assert.Equal("プリンターのカバーが開いています。  (1201)", Print(form, "BtnReceipt", true));
            }
            Assert.Equal(new[] { "プリンターへ接続できませんでした。  (1003)" }, form.ClickExpecting("BtnCheck"));
        }
    }
}
