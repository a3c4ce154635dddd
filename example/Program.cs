using System;
using System.IO;
using SDOv22;

namespace SDOv22.Example
{
    // Does what a COM client (VBA, VB6, a script) of SDOv22.SDO does: accounts, a sales invoice, a credit and a purchase invoice.
    class Program
    {
        static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
            SDO sdo = new SDO();
            // SDO.Connect registers the SDO licence first, which the stand-in refuses: so open the company behind that check.
            sdo.Workspace.Connect(path, "MANAGER", "", "SDOv22.Example");

            ICustomerData customer = sdo.GetCustomer();
            customer.AddNew();
            customer.SetField("ACCOUNT_REF", "BROWN001");
            customer.SetField("NAME", "Brown Joinery Ltd");
            customer.SetField("ADDRESS_1", "1 Mill Lane");
            customer.SetField("ADDRESS_2", "Leeds");
            customer.Update();

            ISupplierData supplier = sdo.GetSupplier();
            supplier.AddNew();
            supplier.SetField("ACCOUNT_REF", "TIMBER01");
            supplier.SetField("NAME", "Timber Supplies plc");
            supplier.SetField("ADDRESS_1", "Dock Road");
            supplier.Update();

            AddLine(sdo, 100.00, 20.00);
            AddLine(sdo, 50.00, 10.00);
            FillHeader(sdo, 150.00, 30.00);
            Console.WriteLine("Sales invoice posted: " + sdo.PostSalesInvoice());

            AddLine(sdo, 40.00, 8.00);
            FillHeader(sdo, 40.00, 8.00);
            Console.WriteLine("Credit posted: " + sdo.PostSalesInvoice(sdoLedgerTypes.sdoLedgerCredit));

            Console.WriteLine("Purchase invoice posted: " + sdo.PostPurchaseInvoice("TIMBER01", DateTime.Today, "Oak boards", "T-1001", 200.00, 40.00, "5000", 1, 0));

            customer.Find("BROWN001", false);
            Console.WriteLine("Customer BROWN001 balance: " + customer.GetField("BALANCE"));
            supplier.Find("TIMBER01", false);
            Console.WriteLine("Supplier TIMBER01 balance: " + supplier.GetField("BALANCE"));
            sdo.Disconnect();
        }

        static void AddLine(SDO sdo, double net, double tax)
        {
            IInvoiceItemLine line = sdo.GetInvoiceItemCollection().Add();
            line.Text = "Joinery";
            line.POST_TEXT = "";
            line.DESCRIPTION = "Fitting";
            line.NOMINAL_CODE = "4000";
            line.TAX_CODE = 1;
            line.TAX_RATE = 20;
            line.UNIT_PRICE = net;
            line.NET_AMOUNT = net;
            line.FULL_NET_AMOUNT = net;
            line.TAX_AMOUNT = tax;
        }

        static void FillHeader(SDO sdo, double net, double tax)
        {
            IInvoiceHeader header = sdo.GetInvoiceHeader();
            header.INVOICE_DATE = DateTime.Today;
            header.ACCOUNT_REF = "BROWN001";
            header.NAME = "Brown Joinery Ltd";
            header.ADDRESS_1 = "1 Mill Lane";
            header.ADDRESS_2 = "Leeds";
            header.ADDRESS_3 = header.ADDRESS_4 = header.ADDRESS_5 = "";
            header.DEL_ADDRESS_1 = header.DEL_ADDRESS_2 = header.DEL_ADDRESS_3 = header.DEL_ADDRESS_4 = header.DEL_ADDRESS_5 = "";
            header.NOTES_1 = header.NOTES_2 = header.NOTES_3 = "";
            header.TAKEN_BY = "Example";
            header.ORDER_NUMBER = header.CUST_ORDER_NUMBER = header.PAYMENT_REF = "";
            header.GLOBAL_NOM_CODE = header.GLOBAL_DETAILS = "";
            header.CUST_TEL_NUMBER = header.CONTACT_NAME = "";
            header.ITEMS_NET = net;
            header.ITEMS_TAX = tax;
        }
    }
}
