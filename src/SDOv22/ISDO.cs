/*
 * Declares the entry-point COM interface, whose connection methods take a path and credentials and
 * whose getters hand out the record, line-collection and header interfaces.
 */
using System;
using System.Runtime.InteropServices;


namespace SDOv22
{
    [ComVisible(true), Guid("458F1498-DFDB-47A0-8037-4038E5865B41"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISDO
    {
        [DispId(1)]
        bool TestConnection(string path, string username, string password, string unique);

        [DispId(2)]
        bool Connect(string path, string username, string password, string unique);

        [DispId(3)]
        void Disconnect();

        [DispId(4)]
        ISupplierData GetSupplier();

        [DispId(5)]
        ICustomerData GetCustomer();

        [DispId(6)]
        IInvoiceItemLineCollection GetInvoiceItemCollection();

        [DispId(7)]
        IInvoiceHeader GetInvoiceHeader();

        [DispId(8)]
        bool PostPurchaseInvoice(String accountRef, DateTime dueDate, String details, String invNo, Double netAmt, Double taxAmt, String nomCode, int taxCode, int deptCode);

        /// <summary>
        /// COM has no overloads, so the type library exporter gives this and the next method
        /// distinct names such as PostSalesInvoice_2, each keeping its own DispId.
        /// </summary>
        [DispId(9)]
        bool PostSalesInvoice();

        [DispId(10)]
        bool PostSalesInvoice(sdoLedgerTypes LedgerType);

    }
}
