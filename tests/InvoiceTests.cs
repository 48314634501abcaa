/*
 * Tests the invoice schema classes by round trip. NewInvoice fills every section, including one
 * XML signature, and AssertSame checks chosen fields after Serialize/Deserialize and after
 * SaveToFile/LoadFromFile. Other tests cover the overloads that return false with an out
 * exception, and the ErrorAttribute on each ZalsafenStatusEnum field.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using com.garreria.ics.schemas.v1.invoice.create;
using com.garreria.ics.schemas.v1.invoice.message;
using com.garreria.ics.schemas.v1.util;
using Xunit;
using invoiceDataInvoiceType = com.garreria.ics.schemas.v1.invoice.message.invoiceDataInvoiceType;
using invoiceItem = com.garreria.ics.schemas.v1.invoice.message.invoiceItem;
using invoiceTaxBreakdownInfo = com.garreria.ics.schemas.v1.invoice.message.invoiceTaxBreakdownInfo;
using Signature = com.garreria.ics.schemas.v1.invoice.create.Signature;

public class InvoiceTests
{
    static invoice NewInvoice()
    {
        invoice inv = new invoice();
        inv.invoiceData.invoiceType = invoiceDataInvoiceType.Item02GTTT;
        inv.invoiceData.delivery.deliveryOrderNumber = "PX-01";
        inv.invoiceData.items.Add(new invoiceItem { lineNumber = 1, itemName = "Bàn", quantity = 2, unitPrice = 150000 });
        inv.invoiceData.items.Add(new invoiceItem { lineNumber = 2, itemName = "Ghế", quantity = 4, unitPrice = 50000 });
        inv.invoiceData.invoiceTaxBreakdowns.Add(new invoiceTaxBreakdownInfo { vatPercentage = 10, vatTaxAmount = 50000 });
        inv.controlData.systemCode = "LHD_0001";
        // Signature is the create namespace's type, per the alias. Its value and certificate are
        // short base64 texts, checked only for coming back unchanged.
        Signature sig = new Signature { Id = "seller", SignatureValue = "c2ln" };
        sig.SignedInfo.Reference.URI = "#data";
        sig.SignedInfo.Reference.Transforms.Add(new Transform { Algorithm = "http://www.w3.org/2000/09/xmldsig#enveloped-signature" });
        sig.SignedInfo.Reference.DigestMethod.Algorithm = "http://www.w3.org/2000/09/xmldsig#sha1";
        sig.KeyInfo.X509Data.X509Certificate = "TUlJQw==";
        inv.Signature.Add(sig);
        return inv;
    }

    /// <summary>
    /// Quantity and tax amount are compared as decimals (4m, 50000m), matching the values
    /// NewInvoice sets.
    /// </summary>
    static void AssertSame(invoice inv)
    {
        Assert.Equal(invoiceDataInvoiceType.Item02GTTT, inv.invoiceData.invoiceType);
        Assert.Equal("PX-01", inv.invoiceData.delivery.deliveryOrderNumber);
        Assert.Equal(new[] { "Bàn", "Ghế" }, inv.invoiceData.items.ConvertAll(i => i.itemName));
        Assert.Equal(4m, inv.invoiceData.items[1].quantity);
        Assert.Equal(50000m, inv.invoiceData.invoiceTaxBreakdowns[0].vatTaxAmount);
        Assert.Equal("LHD_0001", inv.controlData.systemCode);
        Reference reference = inv.Signature[0].SignedInfo.Reference;
        Assert.Equal("#data", reference.URI);
        Assert.Equal("http://www.w3.org/2000/09/xmldsig#enveloped-signature", reference.Transforms[0].Algorithm);
        Assert.Equal("http://www.w3.org/2000/09/xmldsig#sha1", reference.DigestMethod.Algorithm);
        Assert.Equal("TUlJQw==", inv.Signature[0].KeyInfo.X509Data.X509Certificate);
    }

    [Fact]
    public void SerializeAndDeserializeGiveTheSameInvoice()
    {
        string xml = NewInvoice().Serialize();
        // Output must use the inv and ds prefixes for the two namespaces. Serialize with
        // Encoding.Unicode must declare utf-16.
        Assert.Contains("<inv:invoice", xml);
        Assert.Contains("<inv:item>", xml);
        Assert.Contains("<inv:invoiceTaxBreakdown>", xml);
        Assert.Contains("<ds:Signature Id=\"seller\">", xml);
        Assert.Contains("<ds:X509Certificate>TUlJQw==</ds:X509Certificate>", xml);
        AssertSame(invoice.Deserialize(xml));
        Assert.Contains("encoding=\"utf-16\"", NewInvoice().Serialize(Encoding.Unicode));
    }

    [Fact]
    public void NeverThrowingCallsGiveFalseAndTheException()
    {
        invoice obj;
        Exception ex;
        // Null input must give ArgumentNullException, truncated XML some exception, and a file
        // named by a new Guid, so none exists, FileNotFoundException. obj is null each time.
        Assert.False(invoice.Deserialize(null, out obj, out ex));
        Assert.Null(obj);
        Assert.IsType<ArgumentNullException>(ex);
        Assert.False(invoice.Deserialize("<inv:invoice", out obj, out ex));
        Assert.Null(obj);
        Assert.NotNull(ex);
        Assert.False(invoice.LoadFromFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"), out obj, out ex));
        Assert.Null(obj);
        Assert.IsType<FileNotFoundException>(ex);
    }

    [Fact]
    public void SaveToFileThenLoadFromFileGiveTheSameInvoice()
    {
        // GetTempFileName creates an empty file, which SaveToFile writes over. finally removes it
        // even when an assertion fails.
        string file = Path.GetTempFileName();
        try
        {
            NewInvoice().SaveToFile(file);
            AssertSame(invoice.LoadFromFile(file));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void EachStatusCarriesTheCodeItsNameEndsWith()
    {
        // Enum members are public static fields, so reflection visits each one. A member without
        // ErrorAttribute leaves error null and fails at error.Code. A code "X" must belong to a
        // member named STATUS_X.
        foreach (FieldInfo field in typeof(ZalsafenStatusEnum).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            ErrorAttribute error = (ErrorAttribute)Attribute.GetCustomAttribute(field, typeof(ErrorAttribute));
            Assert.Equal("STATUS_" + error.Code, field.Name);
            Assert.False(string.IsNullOrEmpty(error.Message));
        }
    }
}
