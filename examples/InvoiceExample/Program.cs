/*
 * Runs the invoice class end to end. Only the data and control sections are filled. The file is
 * written with SaveToFile, which takes no error out-parameters, and read back with the overload
 * that reports failure through a bool and an out exception.
 */
using System;
using System.IO;
using com.garreria.ics.schemas.v1.invoice.create;
using invoiceDataInvoiceType = com.garreria.ics.schemas.v1.invoice.message.invoiceDataInvoiceType;
using invoiceItem = com.garreria.ics.schemas.v1.invoice.message.invoiceItem;
using invoiceTaxBreakdownInfo = com.garreria.ics.schemas.v1.invoice.message.invoiceTaxBreakdownInfo;

// Builds an invoice with two items and one tax breakdown, saves it, loads it back and prints it.
class Program
{
    static void Main(string[] args)
    {
        invoice inv = new invoice();
        inv.invoiceData.invoiceType = invoiceDataInvoiceType.Item01GTKT;
        // The line totals are given by hand and match quantity times price: 2 × 1,500,000 =
        // 3,000,000 and 4 × 500,000 = 2,000,000.
        inv.invoiceData.items.Add(new invoiceItem { lineNumber = 1, itemName = "Bàn làm việc", unitName = "Cái", quantity = 2, unitPrice = 1500000, itemTotalAmountWithoutVat = 3000000 });
        inv.invoiceData.items.Add(new invoiceItem { lineNumber = 2, itemName = "Ghế xoay", unitName = "Cái", quantity = 4, unitPrice = 500000, itemTotalAmountWithoutVat = 2000000 });
        // The breakdown repeats that sum: 3,000,000 + 2,000,000 = 5,000,000 taxable at 10% gives
        // 500,000.
        inv.invoiceData.invoiceTaxBreakdowns.Add(new invoiceTaxBreakdownInfo { vatPercentage = 10, vatTaxableAmount = 5000000, vatTaxAmount = 500000 });
        inv.controlData.systemCode = "LHD_0001";

        string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "invoice.xml");
        inv.SaveToFile(file);
        invoice loaded;
        Exception error;
        if (!invoice.LoadFromFile(file, out loaded, out error))
        {
            Console.Error.WriteLine(error.Message);
            Environment.Exit(1);
        }
        Console.WriteLine("Saved to and loaded from " + file);
        Console.WriteLine(loaded.Serialize());
    }
}
