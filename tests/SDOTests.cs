using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SageDataObject220;
using Xunit;

// Message boxes are caught on the test's own thread: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SDOv22.Tests
{
    // SDOv22's jobs as a COM client runs them through SDO, and the rules they rest on.
    public class SDOTests
    {
        // SDO.Connect registers the SDO licence first, which the stand-in refuses: so tests open a new company behind that check.
        static SDO OpenCompany()
        {
            SDO sdo = new SDO();
            // Each call gets a fresh random folder, so no test sees records another test wrote.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            Assert.True(sdo.Workspace.Connect(path, "MANAGER", "", "tests"));
            return sdo;
        }

        static ICustomerData AddCustomer(SDO sdo, string accountRef)
        {
            ICustomerData customers = sdo.GetCustomer();
            customers.AddNew();
            customers.SetField("ACCOUNT_REF", accountRef);
            customers.SetField("NAME", accountRef + " Ltd");
            Assert.True(customers.Update());
            return customers;
        }

        static ISupplierData AddSupplier(SDO sdo, string accountRef)
        {
            ISupplierData suppliers = sdo.GetSupplier();
            suppliers.AddNew();
            suppliers.SetField("ACCOUNT_REF", accountRef);
            Assert.True(suppliers.Update());
            return suppliers;
        }

        // Runs call, closing every message box it shows; gives their captions.
        static List<string> Boxes(Action call)
        {
            List<string> captions = new List<string>();
            // A WinForms timer ticks on this thread's message loop, which a modal message box
            // keeps pumping, so the handler runs while call is blocked inside the box; disposing
            // the timer stops it once call returns.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    // OpenForms is copied first because each Close removes a form from it, which
                    // would change the collection mid-loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The caption is read before Close, while the form still exists.
                        captions.Add(form.Text);
                        form.Close();
                    }
                };
                timer.Start();
                call();
            }
            return captions;
        }

        // Two lines of 100 + 20 and 50 + 10 tax, under a header for their total of 180 to accountRef.
        static IInvoiceHeader ComposeInvoice(SDO sdo, string accountRef)
        {
            foreach (double net in new[] { 100.0, 50.0 })
            {
                IInvoiceItemLine line = sdo.GetInvoiceItemCollection().Add();
                line.Text = line.POST_TEXT = line.DESCRIPTION = "Fitting";
                line.NOMINAL_CODE = "4000";
                line.NET_AMOUNT = line.FULL_NET_AMOUNT = line.UNIT_PRICE = net;
                // Tax is a fifth of net: 100 gives 20 and 50 gives 10.
                line.TAX_AMOUNT = net / 5;
            }
            IInvoiceHeader header = sdo.GetInvoiceHeader();
            header.ACCOUNT_REF = accountRef;
            header.NAME = header.ADDRESS_1 = header.ADDRESS_2 = header.ADDRESS_3 = header.ADDRESS_4 = header.ADDRESS_5 = "";
            header.DEL_ADDRESS_1 = header.DEL_ADDRESS_2 = header.DEL_ADDRESS_3 = header.DEL_ADDRESS_4 = header.DEL_ADDRESS_5 = "";
            // The header totals must agree with the lines: 100 + 50 net is 150 and 20 + 10 tax is
            // 30, so posting adds 180.
            header.ITEMS_NET = 150;
            header.ITEMS_TAX = 30;
            return header;
        }

        static double Balance(ICustomerData customers, string accountRef)
        {
            // False asks for an exact match of the ref.
            Assert.True(customers.Find(accountRef, false));
            return Convert.ToDouble(customers.GetField("BALANCE"));
        }

        [Fact]
        public void LogOnIsRefusedByTheSdoLicence()
        {
            SDO sdo = new SDO();
            // Both flags start true, so the False asserts show that each call returned false.
            bool connected = true, tested = true;
            List<string> boxes = Boxes(() =>
            {
                connected = sdo.Connect(Path.GetTempPath(), "MANAGER", "", "tests");
                tested = sdo.TestConnection(Path.GetTempPath(), "MANAGER", "", "tests");
            });
            Assert.False(connected);
            Assert.False(tested);
            // Each refused call shows one box with this caption.
            Assert.Equal(new[] { "SDOv22", "SDOv22" }, boxes);
            Assert.Equal(ErrorCode.sdoNotRegistered, sdo.Engine.LastError.Code);
        }

        [Fact]
        public void AfterDisconnectAskingForCustomersFails()
        {
            SDO sdo = OpenCompany();
            sdo.GetCustomer();
            sdo.Disconnect();
            // GetCustomer worked before Disconnect, so the throw comes from the closed connection.
            Assert.Throws<COMException>(() => sdo.GetCustomer());
        }

        [Fact]
        public void CustomersAreAddedFoundAndWalked()
        {
            SDO sdo = OpenCompany();
            AddCustomer(sdo, "ABC001");
            ICustomerData customers = AddCustomer(sdo, "XYZ002");
            Assert.Equal(2, customers.Count());

            Assert.True(customers.Find("ABC001", false));
            Assert.Equal("ABC001 Ltd", customers.GetField("NAME"));
            // True allows a prefix match; with false, "XY" finds nothing.
            Assert.True(customers.Find("XY", true));
            Assert.Equal("XYZ002", customers.GetField("ACCOUNT_REF"));
            Assert.False(customers.Find("XY", false));
            Assert.False(customers.Find("NOSUCH", true));

            List<object> walked = new List<object>();
            // Walked in the order the records were added, which here is also the order of their
            // refs.
            for (customers.MoveFirst(); !customers.IsEOF(); customers.MoveNext())
                walked.Add(customers.GetField("ACCOUNT_REF"));
            Assert.Equal(new object[] { "ABC001", "XYZ002" }, walked);
        }

        [Fact]
        public void CustomersAreEditedCancelledAndRemoved()
        {
            SDO sdo = OpenCompany();
            ICustomerData customers = AddCustomer(sdo, "ABC001");

            Assert.True(customers.Edit());
            customers.SetField("NAME", "Renamed");
            Assert.True(customers.Update());
            Assert.True(customers.Edit());
            customers.SetFieldAsString("NAME", "Dropped");
            // CancelUpdate drops the pending "Dropped", so the saved "Renamed" stays.
            Assert.True(customers.CancelUpdate());
            Assert.True(customers.Find("ABC001", false));
            Assert.Equal("Renamed", customers.GetField("NAME"));

            Assert.True(customers.CanRemove());
            Assert.True(customers.Remove());
            Assert.Equal(0, customers.Count());
            Assert.False(customers.Find("ABC001", false));
        }

        [Fact]
        public void UpdateRefusesAnEmptyAccountRef()
        {
            SDO sdo = OpenCompany();
            ICustomerData customers = sdo.GetCustomer();
            customers.AddNew();
            customers.SetField("NAME", "Nobody");
            // With no ACCOUNT_REF, Update returns false and nothing is stored.
            Assert.False(customers.Update());
            Assert.Equal(0, customers.Count());
        }

        [Fact]
        public void SuppliersAreKeptApartFromCustomers()
        {
            SDO sdo = OpenCompany();
            AddCustomer(sdo, "ABC001");
            ISupplierData suppliers = AddSupplier(sdo, "SUP001");
            Assert.Equal(1, suppliers.Count());
            Assert.True(suppliers.Find("SUP", true));
            Assert.Equal("SUP001", suppliers.GetField("ACCOUNT_REF"));
            Assert.False(sdo.GetCustomer().Find("SUP001", false));
        }

        [Fact]
        public void InvoiceLinesAreAddedAndRemovedInBounds()
        {
            // The line collection is used without opening a company.
            IInvoiceItemLineCollection lines = new SDO().GetInvoiceItemCollection();
            lines.Add().DESCRIPTION = "First";
            lines.Add().DESCRIPTION = "Second";
            // Item is zero-based.
            Assert.Equal("Second", lines.Item(1).DESCRIPTION);

            // Index 2 is past the last line, so it shows one box and leaves both lines in place.
            Assert.Single(Boxes(() => lines.Remove(2)));
            Assert.Equal("Second", lines.Item(1).DESCRIPTION);
            // Removing index 0 moves "Second" down to index 0.
            lines.Remove(0);
            Assert.Equal("Second", lines.Item(0).DESCRIPTION);
        }

        [Fact]
        public void SalesInvoiceAddsItsTotalToTheBalance()
        {
            SDO sdo = OpenCompany();
            ICustomerData customers = AddCustomer(sdo, "ABC001");
            IInvoiceHeader header = ComposeInvoice(sdo, "ABC001");
            // Every optional string is set to "" here, while the credit test leaves them unset;
            // both must post.
            header.NOTES_1 = header.NOTES_2 = header.NOTES_3 = header.TAKEN_BY = header.ORDER_NUMBER = "";
            header.CUST_ORDER_NUMBER = header.PAYMENT_REF = header.GLOBAL_NOM_CODE = header.GLOBAL_DETAILS = "";
            header.CUST_TEL_NUMBER = header.CONTACT_NAME = "";

            bool posted = false;
            Assert.Empty(Boxes(() => posted = sdo.PostSalesInvoice()));
            Assert.True(posted);
            Assert.Equal(180.0, Balance(customers, "ABC001"));
            // A successful post empties the line collection, so the next invoice starts with no
            // lines.
            Assert.Empty((InvoiceItemLineCollection)sdo.GetInvoiceItemCollection());
        }

        [Fact]
        public void CreditTakesItsTotalOffTheBalanceWithOptionalStringsNull()
        {
            SDO sdo = OpenCompany();
            ICustomerData customers = AddCustomer(sdo, "ABC001");
            ComposeInvoice(sdo, "ABC001");
            bool posted = false;
            Assert.Empty(Boxes(() => posted = sdo.PostSalesInvoice(sdoLedgerTypes.sdoLedgerCredit)));
            Assert.True(posted);
            // A credit subtracts the same 180.
            Assert.Equal(-180.0, Balance(customers, "ABC001"));
        }

        [Fact]
        public void SalesPostToAnAccountNotOnTheLedgerFails()
        {
            SDO sdo = OpenCompany();
            ComposeInvoice(sdo, "NOSUCH");
            bool posted = true;
            // An unknown account fails without showing a box, unlike a missing header.
            Assert.Empty(Boxes(() => posted = sdo.PostSalesInvoice(sdoLedgerTypes.sdoLedgerInvoice)));
            Assert.False(posted);
        }

        [Fact]
        public void PurchaseInvoiceAddsNetAndTaxToTheSupplierBalance()
        {
            SDO sdo = OpenCompany();
            ISupplierData suppliers = AddSupplier(sdo, "SUP001");
            bool posted = false, unknown = true;
            Assert.Empty(Boxes(() =>
            {
                // 200 net plus 40 tax gives the supplier a balance of 240; the unknown supplier
                // adds nothing.
                posted = sdo.PostPurchaseInvoice("SUP001", DateTime.Today, "Oak boards", "T-1001", 200, 40, "5000", 1, 0);
                unknown = sdo.PostPurchaseInvoice("NOSUCH", DateTime.Today, "Oak boards", "T-1002", 200, 40, "5000", 1, 0);
            }));
            Assert.True(posted);
            Assert.False(unknown);
            Assert.True(suppliers.Find("SUP001", false));
            Assert.Equal(240.0, Convert.ToDouble(suppliers.GetField("BALANCE")));
        }

        [Fact]
        public void SalesPostWithoutAHeaderShowsTheErrorAndFails()
        {
            SDO sdo = OpenCompany();
            AddCustomer(sdo, "ABC001");
            bool posted = true;
            // No invoice was composed here, so the post fails and shows exactly one box.
            Assert.Equal(new[] { "SDOv22" }, Boxes(() => posted = sdo.PostSalesInvoice()));
            Assert.False(posted);
        }
    }
}
