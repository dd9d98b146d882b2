using System;
using System.Windows.Forms;
using com.citizen.sdk;

/// <summary>
/// The search dialog that both device control samples open after a printer search. It lists
/// PrinterList (address and MAC); SelectedAddress holds the chosen address, or "" after Cancel or
/// when nothing is chosen. It stands in the global namespace so that both samples share this one file.
/// </summary>
public class fSearch : Form
{
    public CitizenPrinterInfo[] PrinterList;
    public string SelectedAddress = "";

    private ListView listPrinter = new ListView();
    private Button BtnOK = new Button();
    private Button BtnCancel = new Button();

    public fSearch()
    {
        Text = "Search Printer";
        ClientSize = new System.Drawing.Size(320, 190);
        listPrinter.SetBounds(10, 10, 300, 140);
        listPrinter.View = View.Details;
        listPrinter.FullRowSelect = true;
        listPrinter.MultiSelect = false;
        listPrinter.HideSelection = false;
        listPrinter.Columns.Add("Address", 120);
        listPrinter.Columns.Add("MAC Address", 170);
        BtnOK.SetBounds(150, 158, 75, 23);
        BtnOK.Text = "OK";
        BtnOK.Click += BtnOK_Click;
        BtnCancel.SetBounds(235, 158, 75, 23);
        BtnCancel.Text = "Cancel";
        BtnCancel.DialogResult = DialogResult.Cancel;
        AcceptButton = BtnOK;
        CancelButton = BtnCancel;
        Controls.AddRange(new Control[] { listPrinter, BtnOK, BtnCancel });
        Load += fSearch_Load;
    }

    private void fSearch_Load(object sender, EventArgs e)
    {
        foreach (CitizenPrinterInfo info in PrinterList)
        {
            listPrinter.Items.Add(new ListViewItem(new[] { info.ipAddress, info.macAddress }));
        }
    }

    private void BtnOK_Click(object sender, EventArgs e)
    {
        if (listPrinter.SelectedItems.Count > 0)
        {
            SelectedAddress = listPrinter.SelectedItems[0].Text;
        }
        DialogResult = DialogResult.OK;
    }
}
