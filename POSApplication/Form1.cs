/*
 * Drives a printer demo form: the interface chosen in the combo box is used both to search for
 * printers and to connect, and the first column of the selected list row is the address passed to
 * the printer SDK's Connect. Each print button builds one job from the fixed orders array: a
 * receipt, a formal receipt, per-item kitchen slips, a single kitchen sheet or a guest check. The
 * radio buttons pick 2-inch or 3-inch widths for each job. Every job keeps one order: Connect,
 * SetEncoding, TransactionPrint(NORMAL), print calls, CutPaper, TransactionPrint(DOUBLE),
 * Disconnect, showMessage. The count field is shared by all jobs and gives the five-digit slip
 * number.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace POSApplication
{
    public partial class Form1 : Form
    {
        //プロパティ
        private struct OrderItem
        {
            /// <summary>
            /// Item code, printed as the first cell of receipt rows and guest check rows; OrderItem
            /// only holds data and has no logic of its own.
            /// </summary>
            public int Id;
            public string Name;
            /// <summary>
            /// Unit price; every job multiplies it by Num to get the line amount, e.g. 300 × 4 =
            /// 1200 for the first entry.
            /// </summary>
            public int Price;
            /// <summary>
            /// Quantity; the receipt also sums it into the item count, 4 + 2 + 2 + 1 + 2 = 11 for
            /// this array.
            /// </summary>
            public int Num;
        };

        /// <summary>
        /// Fixed order printed by every job; it is only read, so repeated prints show the same
        /// items. Its totals are subtotal 1200 + 400 + 240 + 150 + 200 = 2190, tax (int)(2190 ×
        /// 0.08) = 175 and total 2365.
        /// </summary>
        private OrderItem[] orders = new OrderItem[]
        {
            new OrderItem() { Id = 1001, Name = "ハンバーガー", Price = 300, Num = 4 },
            new OrderItem() { Id = 1002, Name = "ポテト", Price = 200, Num = 2 },
            new OrderItem() { Id = 1003, Name = "オレンジジュース", Price = 120, Num = 2 },
            new OrderItem() { Id = 1004, Name = "リンゴジュース", Price = 150, Num = 1 },
            new OrderItem() { Id = 1005, Name = "コーラ", Price = 100, Num = 2 }
        };

        /// <summary>
        /// Running slip number shared by all five print handlers. Form1_Load sets it to 0, and each
        /// handler increments it only after a successful Connect. It is then printed as five
        /// digits, e.g. 7 becomes 00007.
        /// </summary>
        int count;

        public Form1()
        {
            // Must run first: it creates the controls and hooks Form1_Load, the combo box event
            // and the click handlers.
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Builds the interface list. Each Value is the integer passed as the interface type to
            // both SearchCitizenPrinter and Connect, and BtnSearch's switch and Connect's COM
            // check key on the same numbers.
            DataTable data = new DataTable("ComboBox");
            data.Columns.Add("Display", typeof(string));
            data.Columns.Add("Value", typeof(Int32));
            data.Rows.Add("WiFi", 0);
            data.Rows.Add("USB", 3);
            data.Rows.Add("COM", 4);
            data.Rows.Add("LPT", 5);
            data.Rows.Add("Bluetooth", 1);

            // DisplayMember and ValueMember name the two columns above, so SelectedValue returns
            // the boxed Int32 from Value, which BtnSearch and Connect unbox with (Int32).
            comboBox1.DataSource = data;
            comboBox1.DisplayMember = "Display";
            comboBox1.ValueMember = "Value";
            // Makes WiFi (value 0) the default and raises SelectedIndexChanged, which clears the
            // list.
            comboBox1.SelectedIndex = 0;

            listView1.Items.Clear();
            // The first column holds the address that Connect reads through SelectedItems[0].Text.
            // The second, unnamed column only shows extra detail such as a MAC address, model or
            // device name.
            listView1.Columns.Add("Address", 100, HorizontalAlignment.Left);
            listView1.Columns.Add("", 255, HorizontalAlignment.Left);

            // Form1_Load runs once per form, so slip numbering restarts at 00001 on every launch.
            count = 0;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rows found on one interface are not addresses for another, so they are dropped
            // whenever the interface changes; Connect then refuses to print until a new search
            // fills the list and a row is selected.
            listView1.Items.Clear();
        }
        //********************************************************************************
        // デバイス検索
        //********************************************************************************
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            int cnt;

            // This local receives the search result code.
            int     result = (int)com.citizen.sdk.ResultCodes.SUCCESS;

            com.citizen.sdk.ESCPOSPrinter printer;
            com.citizen.sdk.CitizenPrinterInfo[] printerList;

            // Read once before the search, so the same interface value drives both the SDK call
            // and the choice of columns below.
            int selectedValue = (Int32)comboBox1.SelectedValue;

            // Clearing first means a failed search leaves the list empty, so no address from an
            // earlier search stays selectable.
            listView1.Items.Clear();

            printer = new com.citizen.sdk.ESCPOSPrinter();
            // The SDK writes its status into result through ref and returns the found printers;
            // the array is read only when result is SUCCESS, otherwise the code is shown.
            printerList = printer.SearchCitizenPrinter( selectedValue, 5, ref result );

            if ( result != (int)com.citizen.sdk.ResultCodes.SUCCESS )
            {
                showMessage( result );
            }
            else
            {
                for( cnt = 0; cnt < printerList.Length; cnt++ )
                {
                    string [] str = new string[2];
                    // The first cell must be what Connect needs as the address: IP address for
                    // value 0, device name for 3, 4 and 5, and Bluetooth address for 1. The second
                    // cell is only shown, and serial and parallel leave it null.
                    switch (selectedValue)
                    {
                    case 0: // Ethernet
                        str[0] = printerList[cnt].ipAddress;
                        str[1] = printerList[cnt].macAddress;
                        break;
                    case 3: // USB
                        str[0] = printerList[cnt].deviceName;
                        str[1] = printerList[cnt].printerModel;
                        break;
                    case 4: // Serial
                        str[0] = printerList[cnt].deviceName;
                        break;
                    case 5: // Parallel
                        str[0] = printerList[cnt].deviceName;
                        break;
                    case 1://Bluetooth
                        str[1] = printerList[cnt].deviceName;
                        str[0] = printerList[cnt].bdAddress;
                        break;
                    }
                    listView1.Items.Add(new ListViewItem(str));
                }
                // Focusing the list and selecting its first row gives Connect an address at once,
                // so a print button works without a click on the list.
                listView1.Focus();
                listView1.Items[0].Selected = true;
            }
        }
        //********************************************************************************
        // 2inch/3inchレシート印刷
        //********************************************************************************
        private void BtnReceipt_Click(object sender, EventArgs e)
        {
            int ret;

            //2inch orFont A
            int Col1 = 5;    //商品コード
            // Column widths for 2-inch paper. An item row takes 5 + 16 + 3 + 8 = 32 places, and
            // each summary line takes Col5 + Col6 × 2 = 9 + 14 = 23.
            int Col2 = 16;   //商品名
            int Col3 = 3;    //個数
            int Col4 = 8;    //金額
            int Col5 = 9;    //金額表示
            int Col6 = 7;    //金額値

            if (radioButton2.Checked == true) // 3inchPaper and Font B
            {
                Col1 = 6;    //商品コード
                Col2 = 24;   //商品名
                Col3 = 6;    //個数
                Col4 = 12;   //金額
                Col5 = 14;   //金額表示
                Col6 = 10;   //金額値
            }

            com.citizen.sdk.ESCPOSPrinter printer;

            // プリンタへの接続
            printer = new com.citizen.sdk.ESCPOSPrinter();
            // Connect shows its own error dialog on failure, so the handler just returns; count is
            // not advanced and no job is started.
            ret = Connect(printer);
            if ( ret != (int)com.citizen.sdk.ResultCodes.SUCCESS )
            {
                return; // 接続エラー
            }

            //日付を取得
            DateTime dt = DateTime.Now;
            string orders_Time = dt.ToString("yyyy-MM-dd HH:mm:ss");

            //orderの回数を管理
            count++;

            int subTotal = 0; //小計
            int onlyItemNum = 0; //商品の数
            int tax = 0; //税
            int taxInSubTotal = 0; //税込の小計

            // 印刷
            printer.SetEncoding("Shift_JIS");
            // Opens the job; all print calls up to the closing TransactionPrint(DOUBLE) belong to
            // it, and only that closing call's result reaches showMessage.
            printer.TransactionPrint((int)com.citizen.sdk.ActionTypes.NORMAL);

            // The logo path is relative, so it resolves against the process's current directory,
            // not necessarily the executable's folder.
            printer.PrintBitmap(@".\shoplogo.bmp", -11, 1, 33);

            printer.PrintText("\n毎度ありがとうございます\n" +
                            "またのご来店お待ちしております\n",
                            1,
                            8, 0);

            // SetEncoding must come before any Japanese text such as this header, since the
            // strings are sent as Shift_JIS.
            printer.PrintText("ＡＢＣ店" + "  " + orders_Time + "\n\n", 1, 0, 0);

            // Each row prints code, name, quantity and amount as padded cells, then a newline ends
            // the row. The last argument is 0 for left-set text and 1 for right-set numbers.
            for (int i = 0; i < orders.Length; i++)
            {
                int singleItemPrice = orders[i].Price * orders[i].Num;
                printer.PrintPaddingText(orders[i].Id.ToString(), 0, 0, Col1, 0);
                printer.PrintPaddingText(orders[i].Name, 0, 0, Col2, 0);
                printer.PrintPaddingText(orders[i].Num.ToString(), 0, 0, Col3, 1);

                // The amount is Price × Num without grouping, e.g. 300 × 4 prints 1200.
                printer.PrintPaddingText("\\" + ( singleItemPrice ).ToString(), 0, 0, Col4, 1);
                printer.PrintNormal("\n");

                onlyItemNum += orders[i].Num;
                subTotal += singleItemPrice; 
            }

            // The cast drops the fraction: 2190 × 0.08 = 175.2 gives tax 175 and a total of 2365.
            tax = (int)(subTotal * 0.08);
            taxInSubTotal = subTotal + tax;

            printer.PrintNormal("\n");
            printer.PrintPaddingText("税　抜", 0, 16, Col5, 0);
            // The "0,000" format groups thousands and keeps at least four digits, so 2190 prints
            // as 2,190 and the total 2365 as 2,365.
            printer.PrintPaddingText("\\" + ( subTotal ).ToString("0,000"), 0, 0, Col6 * 2, 1);
            printer.PrintNormal("\n");
            printer.PrintPaddingText("消費税", 0, 16, Col5, 0);
            printer.PrintPaddingText("\\" + tax.ToString(), 0, 0, Col6 * 2, 1);
            printer.PrintNormal("\n");
            printer.PrintPaddingText("合　計", 0, 16, Col5, 0);
            printer.PrintPaddingText("\\" + ( taxInSubTotal ).ToString("0,000"), 0, 16, Col6, 1);
            printer.PrintNormal("\n");
            
            // The footer shows the item count (11 here), the slip number as five digits and a
            // fixed staff name literal.
            printer.PrintText(onlyItemNum + "点     " + 
                            string.Format("{0:00000}", count) + "     " + "田中\n\n", 
                            1, 
                            0,
                            0);
            printer.CutPaper( (int)com.citizen.sdk.Cutting.FULL_CUT );

            // Closes the job; ret now holds the job's result, replacing the Connect result checked
            // above.
            ret = printer.TransactionPrint((int)com.citizen.sdk.ActionTypes.DOUBLE);

            // プリンタの切断
            printer.Disconnect();

            // エラーチェックおよび通知
            showMessage(ret);
        }
        //********************************************************************************
        // 2inch/3inch領収書印刷
        //********************************************************************************
        private void BtnReceipt2_Click(object sender, EventArgs e)
        {
            int ret;

            com.citizen.sdk.ESCPOSPrinter printer;

            int subTotal = 0; //小計
            int taxInSubTotal = 0; //税込の小計

            // プリンタへの接続
            printer = new com.citizen.sdk.ESCPOSPrinter();
            ret = Connect(printer);
            // Same connect rule as the other jobs: the failure dialog comes from Connect, and
            // count stays unchanged.
            if (ret != (int)com.citizen.sdk.ResultCodes.SUCCESS)
            {
                return; // 接続エラー
            }

            //日付を取得
            DateTime dt = DateTime.Now;
            // Date only, with Japanese year, month and day characters, as this receipt shows no
            // time.
            string orders_Time = dt.ToString("yyyy年MM月dd日");

            //orderの回数を管理
            count++;

            // 印刷
            printer.SetEncoding("Shift_JIS");
            printer.TransactionPrint((int)com.citizen.sdk.ActionTypes.NORMAL);

            printer.PrintText(     "領 収 書",
                                    1,
                                    0, 17
                                  );
            // The receipt number is the shared count, so formal receipts and the other slips draw
            // from one sequence.
            printer.PrintText(
                               "  No." + string.Format("{0:00000}", count) + "\n\n" +
                               orders_Time, 
                               1,
                               0, 0
                             );
            printer.PrintText(
                            "\n\n            　　    様 \n\n",
                            1,
                            136, 0
                            );

            // Only the subtotal is needed here; no item rows are printed on this receipt.
            for( int i = 0; i < orders.Length; i++ )
            {
                int singleItemPrice = orders[i].Price * orders[i].Num;
                subTotal += singleItemPrice;
            }

            // The total with tax is taken in one step: (int)(2190 × 1.08) = 2365, which matches
            // the other jobs' subtotal plus truncated tax for this order.
            taxInSubTotal = (int)(subTotal * 1.08);

            // Grouped with commas and padded to 10 places: 2365 becomes "2,365" with five leading
            // spaces.
            printer.PrintText("  \\" + String.Format("{0:#,0}", taxInSubTotal).PadLeft(10) + "- \n\n",
                                                                 1,
                                                                 136, 17);
            printer.PrintText("但し　　　  　  　     \n\n",
                                    1,
                                    136, 0);

            // Prints the issuer line through PrintTextPCFont with a named PC font, not the printer
            // font used by PrintText.
            printer.PrintTextPCFont("○○○株式会社", 1,
                "HGP創英ﾌﾟﾚｾﾞﾝｽEB", 14, 0, 100, 100);

            printer.PrintText(     "○○市○○○　×-××-××\nTEL:XXXX-XX-XXXX\n" + 
                            "                       印\n\n",
                                    1,
                                    0, 0);

            printer.CutPaper( (int)com.citizen.sdk.Cutting.FULL_CUT );

            ret = printer.TransactionPrint((int)com.citizen.sdk.ActionTypes.DOUBLE);

            // プリンタの切断
            printer.Disconnect();

            // エラーチェックおよび通知
            showMessage(ret);
        }
        //********************************************************************************
        // 2inch/3inch調理指示印刷
        //********************************************************************************
        private void BtnCooking_Click(object sender, EventArgs e)
        {
            int ret;

            //2inch orFont A
            int Col1 = 18;   //商品名
            // 2-inch widths: Col1 is the name cell and Col2 the right-set table code cell on each
            // slip.
            int Col2 = 9;

            // 3-inch widths, 26 and 13 places.
            if (radioButton2.Checked == true) // 3inchPaper and Font B
            {
                Col1 = 26;   //商品名
                Col2 = 13;
            }

            com.citizen.sdk.ESCPOSPrinter printer;

            // プリンタへの接続
            printer = new com.citizen.sdk.ESCPOSPrinter();
            ret = Connect(printer);
            if (ret != (int)com.citizen.sdk.ResultCodes.SUCCESS)
            {
                return; // 接続エラー
            }

            //日付を取得
            DateTime dt = DateTime.Now;
            // The format string holds a newline, so the time is followed by it and by the extra
            // "\n" added at print time, leaving a blank line.
            string orders_Time = dt.ToString("HH:mm\n");

            //orderの回数を管理
            count++;

            // 印刷
            printer.SetEncoding("Shift_JIS");
            printer.TransactionPrint((int)com.citizen.sdk.ActionTypes.NORMAL);

            // Fixed command bytes, sent raw through PrintData once at the start of the job, before
            // the first item slip.
            byte[] cmd = { 0x1B, 0x1E, 0x00,
                                         0x1B, 0x1E, 0x00,
                                         0x1B, 0x1E, 0x00};

            printer.PrintData(cmd);

            // One slip per order line; each ends with its own CutPaper, and all of them stay
            // inside one transaction.
            for (int i = 0; i < orders.Length; i++)
            {
                // Quantity right-set in two places, e.g. 4 becomes " 4".
                printer.PrintText(orders[i].Num.ToString().PadLeft(2) + "  ",
                                  1, 0, 17);
                printer.PrintPaddingText(orders[i].Name,
                                         0, 1, Col1, 0);
                printer.PrintNormal("\n");
                printer.PrintText( "調理単品" ,1, 16, 0);
                printer.PrintPaddingText("A03", 0,
                                         17, Col2, 1);

                printer.PrintNormal("\n");
                // Each slip carries the current count; starting from count 0, the five items print
                // 00001 to 00005.
                printer.PrintText( 
                                string.Format("{0:00000}", count) + "    2名    田中    " + 
                                orders_Time + "\n",
                                1, 0, 0);

                // Advancing per item gives each slip its own number. count was already incremented
                // once before the loop, so five items raise it from 0 to 6 and the next job prints
                // 00007.
                count++;
                printer.CutPaper( (int)com.citizen.sdk.Cutting.FULL_CUT );
            }

            // The result of the whole multi-slip transaction is reported once, after the last cut.
            ret = printer.TransactionPrint((int)com.citizen.sdk.ActionTypes.DOUBLE);

            // プリンタの切断
            printer.Disconnect();

            // エラーチェックおよび通知
            showMessage(ret);
        }
        //********************************************************************************
        // 2inch/3inch一枚伝票印刷
        //********************************************************************************
        private void BtnServing_Click(object sender, EventArgs e)
        {
            int ret;

            //2inch orFont A
            int rowWidth = 30;
            int headerAttribute = 0;

            // headerAttribute is passed as the attribute argument of the header values: 0 on
            // 2-inch, 16 on 3-inch. rowWidth is the padded width of each table row before its
            // closing border.
            if (radioButton2.Checked == true) // 3inchPaper and Font B
            {
                rowWidth = 46;
                headerAttribute = 16;
            }

            com.citizen.sdk.ESCPOSPrinter printer;

            // プリンタへの接続
            printer = new com.citizen.sdk.ESCPOSPrinter();
            ret = Connect(printer);
            if (ret != (int)com.citizen.sdk.ResultCodes.SUCCESS)
            {
                return; // 接続エラー
            }

            //日付を取得
            DateTime dt = DateTime.Now;
            // Short time without a newline, since it sits inside a padded cell.
            string orders_Time = dt.ToString("HH:mm");

            //orderの回数を管理
            count++;

            // 印刷
            printer.SetEncoding("Shift_JIS");
            printer.TransactionPrint((int)com.citizen.sdk.ActionTypes.NORMAL);

            // Same raw command bytes as the kitchen slips, sent before the header.
            byte[] cmd = { 0x1B, 0x1E, 0x00,
                                         0x1B, 0x1E, 0x00,
                                         0x1B, 0x1E, 0x00};
            printer.PrintData(cmd);

            printer.PrintText("調理一枚\n",
                                0, 16, 0);

            // Each header row pairs a left label with a right-set value padded to 7 or 8 places.
            // The row's second value has "\n" inside its padded text, which ends the row.
            printer.PrintText("テーブル",
                                0, 0, 0);
            printer.PrintPaddingText(" A03 ",
                                     0, headerAttribute, 7, 1);
            printer.PrintText("   伝　票 ",
                                0, 0, 0);
            // Slip number, e.g. count 7 gives 00007.
            printer.PrintPaddingText(string.Format("{0:00000}", count) + "\n",
                                     0, headerAttribute, 8, 1);

            printer.PrintText("人　数  ",
                                0, 0, 0);
            printer.PrintPaddingText(" 2 ",
                                   0, headerAttribute, 7, 1);
            printer.PrintText("   担　当 ",
                                0, 0, 0);
            printer.PrintPaddingText("田中\n",
                                   0, headerAttribute, 8, 1);

            printer.PrintText("時　刻  ",
                                   0, 0, 0);
            printer.PrintPaddingText(" " + orders_Time + " ",
                                   0, headerAttribute, 7, 1);
            printer.PrintText("   HT番号 ",
                                   0, 0, 0);
            printer.PrintPaddingText("HT001\n",
                                   0, headerAttribute, 8, 1);

            // Line spacing 24 applies only to the box rows and is set back to 34 after the last
            // border.
            printer.SetRecLineSpacing(24);

            // Each row is padded to rowWidth and then closed by a separate PrintText with its
            // right border, so the right edge lines up on both paper widths.
            printer.PrintPaddingText("┏━┯━━┯━━━━━━━━━━━━━━━━━",
                                        0, 0, rowWidth, 0);
            printer.PrintText("┓\n",
                                        0, 0, 0);
            printer.PrintPaddingText("┃　│数量│　　品　　名",
                                        0, 0, rowWidth, 0);
            printer.PrintText("┃\n",
                                        0, 0, 0);
            printer.PrintPaddingText("┠─┼──┼─────────────────",
                                        0, 0, rowWidth, 0);
            printer.PrintText("┨\n",
                                        0, 0, 0);

            // One row per order line: a checkbox cell, the quantity right-set in 2 places and the
            // name.
            for (int i = 0; i < orders.Length; i++)
            {
                printer.PrintText("┃",
                            0, 0, 1);
                printer.PrintText("□",
                                        0, 0, 0);
                printer.PrintText("│",
                            0, 0, 1);
                printer.PrintPaddingText(orders[i].Num.ToString(),
                                            0, 17, 2, 1);
                // The name cell is rowWidth - 10 wide: 20 on 2-inch and 36 on 3-inch.
                printer.PrintPaddingText("│" + orders[i].Name,
                                            0, 1, rowWidth - 10, 0);
                printer.PrintText("┃\n",
                            0, 0, 1);
            }
            // Three empty rows follow the items.
            printer.PrintPaddingText("┃　│    │                            ",
                                        0, 0, rowWidth, 0);
            printer.PrintText("┃\n",
                                        0, 0, 0);
            printer.PrintPaddingText("┃　│    │                            ",
                                        0, 0, rowWidth, 0);
            printer.PrintText("┃\n",
                                        0, 0, 0);
            printer.PrintPaddingText("┃　│    │                            ",
                                        0, 0, rowWidth, 0);
            printer.PrintText("┃\n",
                                        0, 0, 0);
            printer.PrintPaddingText("┗━┷━━┷━━━━━━━━━━━━━━━━━",
                                        0, 0, rowWidth, 0);
            printer.PrintText("┛",
                                        0, 0, 0);

            printer.SetRecLineSpacing(34);

            printer.CutPaper( (int)com.citizen.sdk.Cutting.FULL_CUT );

            ret = printer.TransactionPrint((int)com.citizen.sdk.ActionTypes.DOUBLE);

            // プリンタの切断
            printer.Disconnect();

            // エラーチェックおよび通知
            showMessage(ret);
        }
        //********************************************************************************
        // 2inch/3inchゲスト伝票　印刷
        //********************************************************************************
        private void BtnCheck_Click(object sender, EventArgs e)
        {
            int ret;
            int subTotal = 0; //小計
            int tax = 0; //税
            int taxInSubTotal = 0; //税込の小計

            //3inch orFont B
            bool fontType = radioButton2.Checked;

            com.citizen.sdk.ESCPOSPrinter printer;

            // プリンタへの接続
            printer = new com.citizen.sdk.ESCPOSPrinter();
            ret = Connect(printer);
            if (ret != (int)com.citizen.sdk.ResultCodes.SUCCESS)
            {
                return; // 接続エラー
            }

            //日付を取得
            DateTime dt = DateTime.Now;
            string orders_Date = dt.ToString("yyyy-MM-dd\n");
            string orders_Time = dt.ToString("HH:mm\n");

            //orderの回数を管理
            count++;

            // 印刷
            printer.SetEncoding("Shift_JIS");
            printer.TransactionPrint((int)com.citizen.sdk.ActionTypes.NORMAL);

            // The header block lies between PageModePrint(1) and PageModePrint(3). Inside it every
            // line is placed by SetPageModeVerticalPosition rather than by line feeds.
            printer.PageModePrint(1);
            printer.SetPageModeVerticalPosition(0);
            printer.SetPageModeHorizontalPosition(0);
            printer.SetPageModePrintDirection(1);

            // 3-inch layout, chosen when radioButton2 is checked; the else branch is the 2-inch
            // layout with narrower areas and cells.
            if (fontType == true)
            {
                // Left area: status, date and logo. The right area set later holds the slip
                // details, and both use 152 as their last value. The rows at 0, 32, 64, 96 and 128
                // step by 32 within it.
                printer.SetPageModePrintArea("0,0,300,152");

                printer.PrintText("【新　規】\n", 0, 0, 0);
                printer.SetPageModeVerticalPosition(32);
                printer.PrintText(orders_Date, 0, 0, 0);

                printer.SetPageModeVerticalPosition(64);
                printer.PrintBitmap(@".\shoplogo.bmp", 280, 0, 33);

                // Switching areas sets both positions back to 0, so the details start at the top
                // of the new area.
                printer.SetPageModePrintArea("320,0,210,152");
                printer.SetPageModeHorizontalPosition(0);
                printer.SetPageModeVerticalPosition(0);
                printer.PrintText("伝　票　　  " + String.Format("{0:00000}", count) + "\n",
                                    0, 0, 0);

                printer.SetPageModeVerticalPosition(32);
                printer.PrintText("テーブル　　A03\n",
                                    0, 0, 0);

                printer.SetPageModeVerticalPosition(64);
                printer.PrintText("人　数　　  2\n",
                                 0, 0, 0);

                printer.SetPageModeVerticalPosition(96);
                printer.PrintText("時　刻　　  " + orders_Time,
                                 0, 0, 0);

                printer.SetPageModeVerticalPosition(128);
                printer.PrintText("担　当　　  " + "田中\n",
                                    0, 0, 0);

                printer.PageModePrint(3);

                printer.SetRecLineSpacing(24);

                // The box is drawn from fixed strings sized for 3-inch paper; the item cells below
                // are padded to 6, 19, 7 and 12 places to fit between these borders.
                printer.PrintText("┏━━━━━━━━━━━━━┯━━┯━━━━━┓\n",
                    0, 0, 0);
                printer.PrintText("┃　　　品　　　　　名　　　│数量│　金　額　┃\n",
                    0, 0, 0);
                printer.PrintText("┠─────────────┼──┼─────┨\n",
                    0, 0, 0);

                for (int i = 0; i < orders.Length; i++)
                {
                    printer.PrintText("┃",
                                0, 0, 1);
                    printer.PrintPaddingText(orders[i].Id.ToString(),
                                         0, 0, 6, 0);
                    printer.PrintPaddingText(orders[i].Name,
                                         0, 1, 19, 0);
                    printer.PrintPaddingText("│   " + orders[i].Num.ToString(),
                                         0, 1, 7, 1);
                    printer.PrintPaddingText("│       " + orders[i].Price.ToString(),
                                         0, 1, 12, 1);
                    printer.PrintText("┃\n",
                                0, 0, 1);

                    // The subtotal is summed while rows print; after the loop it is 2190, giving
                    // tax 175 and total 2365.
                    int singleItemPrice = orders[i].Price * orders[i].Num;
                    subTotal += singleItemPrice;
                }

                tax = (int)(subTotal * 0.08);
                taxInSubTotal = subTotal + tax;
                printer.PrintText("┃　　　　　　　　　　　　　│　　│　　　　　┃\n",
                    0, 0, 0);
                printer.PrintText("┣━━━━━┯━━━━┯━━┷━━┿━━━━━┫\n",
                    0, 0, 0);
                printer.PrintText("┃　小　計　│",
                                    0, 0, 0);
                printer.PrintPaddingText(subTotal.ToString(),
                                    0, 0, 8, 1);
                printer.PrintText("│消　費　税│",
                                    0, 0, 0);
                printer.PrintPaddingText(tax.ToString(),
                                    0, 0, 10, 1);
                printer.PrintText("┃\n",
                    0, 0, 0);
                printer.PrintText("┠─────┴────┼─────┴─────┨\n",
                    0, 0, 0);
                printer.PrintText("┃　合　計　          │",
                                    0, 0, 1);
                printer.PrintPaddingText(taxInSubTotal.ToString(),
                                    0, 1, 22, 1);
                printer.PrintText("┃\n",
                                    0, 0, 1);
                printer.PrintText("┗━━━━━━━━━━┷━━━━━━━━━━━┛\n",
                    0, 0, 0);
            }
            else
            {
                // 2-inch layout with the same row positions, except that the logo sits at 72
                // instead of 64.
                printer.SetPageModePrintArea("0,0,200,152");

                printer.PrintText("【新　規】\n", 0, 0, 0);
                printer.SetPageModeVerticalPosition(32);
                printer.PrintText(orders_Date, 
                    0, 0, 0);

                printer.SetPageModeVerticalPosition(72);
                printer.PrintBitmap(@".\shoplogo.bmp", 200, 0, 33);

                printer.SetPageModePrintArea("210,0,170,152");
                printer.SetPageModeHorizontalPosition(0);
                printer.SetPageModeVerticalPosition(0);
                printer.PrintText("伝　票　 " + String.Format("{0:00000}", count) + "\n",
                                    0, 0, 0);

                printer.SetPageModeVerticalPosition(32);
                printer.PrintText("ﾃｰﾌﾞﾙ　  A03\n",
                                    0, 0, 0);

                printer.SetPageModeVerticalPosition(64);
                printer.PrintText("人　数　 2\n",
                                   0, 0, 0);

                printer.SetPageModeVerticalPosition(96);
                printer.PrintText("時　刻　 " + orders_Time,
                                   0, 0, 0);

                printer.SetPageModeVerticalPosition(128);
                printer.PrintText("担　当　 " + "田中\n",
                                    0, 0, 0);

                printer.PageModePrint(3);

                printer.SetRecLineSpacing(24);

                printer.PrintText("┏━━━━━━━━━┯━┯━━┓\n",
                    0, 0, 0);
                printer.PrintText("┃　　品　　名　　　│数│金額┃\n",
                    0, 0, 0);
                printer.PrintText("┠─────────┼─┼──┨\n",
                    0, 0, 0);

                for (int i = 0; i < orders.Length; i++)
                {
                    printer.PrintText("┃",
                                0, 0, 1);
                    // Item cells here are 5, 12, 4 and 7 places wide to fit the narrower box.
                    printer.PrintPaddingText(orders[i].Id.ToString(),
                                         0, 0, 5, 0);
                    printer.PrintPaddingText(orders[i].Name,
                                         0, 1, 12, 0);
                    printer.PrintPaddingText("│" + orders[i].Num.ToString(),
                                         0, 1, 4, 1);
                    printer.PrintPaddingText("│ " + orders[i].Price.ToString(),
                                         0, 1, 7, 1);
                    printer.PrintText("┃\n",
                                0, 0, 1);

                    int singleItemPrice = orders[i].Price * orders[i].Num;
                    subTotal += singleItemPrice;
                }

                // Same truncating tax as the 3-inch branch, since the two branches compute totals
                // separately.
                tax = (int)(subTotal * 0.08);
                taxInSubTotal = subTotal + tax;
                printer.PrintText("┃　　　　　　　　　│　│　　┃\n",
                    0, 0, 0);
                printer.PrintText("┣━━━┯━━━┯━┷━┿━━┫\n",
                    0, 0, 0);
                printer.PrintText("┃小　計│",
                                    0, 0, 0);
                printer.PrintPaddingText(subTotal.ToString(),
                                    0, 0, 6, 1);
                printer.PrintText("│消費税│",
                                    0, 0, 0);
                printer.PrintPaddingText(tax.ToString(),
                                    0, 0, 4, 1);
                printer.PrintText("┃\n",
                    0, 0, 0);
                printer.PrintText("┠───┴───┼───┴──┨\n",
                    0, 0, 0);
                printer.PrintText("┃　合　計　　　│",
                                    0, 0, 1);
                printer.PrintPaddingText(taxInSubTotal.ToString(),
                                    0, 1, 12, 1);
                printer.PrintText("┃\n",
                                    0, 0, 1);
                printer.PrintText("┗━━━━━━━┷━━━━━━┛\n",
                    0, 0, 0);
            }

            // Restores line spacing 34 after the 24 used by the box in either branch.
            printer.SetRecLineSpacing(34);

            printer.PrintText("毎度ありがとうございます\n ",
                                1, 0, 0);
            printer.PrintText("またのご来店お待ちしております\n\n",
                                1, 0, 0);

            // Fixed 12-digit data, the length UPC-A takes; the same code is printed on every
            // check.
            printer.PrintBarCode("123456789012",
                                   (int)com.citizen.sdk.BarCodeType.UPCA, 50, 2, 1, 0);

            printer.CutPaper( (int)com.citizen.sdk.Cutting.FULL_CUT );

            // Closes the job after the cut; this result replaces ret from Connect.
            ret = printer.TransactionPrint( (int)com.citizen.sdk.ActionTypes.DOUBLE );

            // プリンタの切断
            printer.Disconnect();

            // エラーチェックおよび通知
            showMessage( ret );
        }

        /// <summary>
        /// エラーメッセージを表示するメソッド
        /// </summary>
        /// <param name="result">プリンタ処理の戻り値</param>
        private void showMessage(Int32 result)
        {
            // Converts an SDK result code into a Japanese message and shows it with the code in
            // brackets; any code without a case gets the default message.
            string msg;

            switch (result)
            {
            case (int)com.citizen.sdk.ResultCodes.SUCCESS:                 // SUCCESS
                msg = "正常終了";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_CONNECTED:           // device is already opened
                msg = "プリンターへ既に接続済みです。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_NOT_CONNECTED:                 // device is not open
                msg = "プリンターへ接続していません。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_CONNECT:               // failure opening device
                msg = "プリンターへ接続できませんでした。";
                break;
            case 1004:               // can not get printer model name
                msg = "プリンター接続後の対応機種確認に失敗しました。";
                break;
            case 1005:            // can not get printer status
                msg = "プリンター接続後のプリンター状態確認に失敗しました。";
                break;
            case 1010:          //  Windows printer driver status library used 
                msg = "Windowsドライバーのステータス機能が有効でした。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_PARAM:         // a parameter was out of range
                msg = "サポートされていない処理または無効なパラメータ値です。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_OFFLINE:               // printer is off line
                msg = "プリンターがオフラインです。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_NO_FILE:          // file does not exist
                msg = "指定のファイルが存在しません。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_FAILURE:      // operation failed
                msg = "要求された処理が実行できません。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_NO_RESPONSE:               // response failure
                msg = "所定の時間が経過してもプリンターからの応答がありません。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_NO_TARGET:      // no printer found
                msg = "プリンター検索にてプリンターが見つかりません。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_COVER_OPEN:                  // printer cover is open
                msg = "プリンターのカバーが開いています。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_PAPER_OUT:           // out of paper
                msg = "用紙切れです。";
                break;
            case (int)com.citizen.sdk.ResultCodes.ERR_UNSUPPORTED:    // unsupported format ( JPEG )
                msg = "指定されたファイルの書式がサポートされていません。";
                break;
            case 1204:      // over the limit specified in the advanced setting function.
                msg = "指定されたビットマップのサイズが多きすぎます。";
                break;
            default:
                msg = "その他のエラーです。";
                break;
            }

            // The icon is chosen by comparing message text, so changing the SUCCESS message above
            // must be matched here, or successes show the error icon.
            if( msg == "正常終了" )
                MessageBox.Show(msg + "  (" + result.ToString() + ")", "結果", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
            else
                MessageBox.Show(msg + "  (" + result.ToString() + ")", "結果", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
        }

        /// <summary>
        /// プリンタへの接続・セッション確立
        /// </summary>
        private Int32 Connect(com.citizen.sdk.ESCPOSPrinter printer)
        {
            int ret;
            // Uses the same combo value as the search, so the listed address must come from the
            // selected interface; changing the combo clears the list to keep them matched.
            Int32 selectedValue = ( Int32 ) comboBox1.SelectedValue;

            // Value 4 is the COM entry; its port settings are set before Connect, with 9600 as the
            // first argument.
            if (selectedValue == 4)
            {
                printer.SetCommProperties(9600, 0, 0);
            }

            // Without a selected row there is no address, so the message is shown here and
            // ERR_FAILURE is returned; callers stop before count is advanced.
            if (listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("アドレスが選択されていません。", "結果", MessageBoxButtons.OK,
                                                            MessageBoxIcon.Error);
                return (int)com.citizen.sdk.ResultCodes.ERR_FAILURE;
            }

            // The address is the first column of the selected row, filled by BtnSearch for the
            // current interface.
            ret = printer.Connect(selectedValue, listView1.SelectedItems[0].Text);
            if (ret != (int)com.citizen.sdk.ResultCodes.SUCCESS)
            {
                // Errors are shown here, so callers return without a second dialog.
                showMessage(ret);
            }
            return ret;
        }
    }
}
