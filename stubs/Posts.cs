// Stand-in for Sage's SDO (SageDataObject220, Sage 50 Accounts v22 Data Objects), which can't be had here:
// posting sales invoices and credits, and purchase transactions, to the ledgers' balances.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SageDataObject220
{
    public enum LedgerType
    {
        sdoLedgerInvoice = 1,
        sdoLedgerCredit = 2
    }

    // Takes LedgerType's numbers.
    public enum InvoiceType
    {
    }

    public class InvoiceItem : Record
    {
        public string Text { get; set; }
    }

    public class SplitData : Record
    {
    }

    public class Items<T> where T : Record, new()
    {
        internal readonly List<T> List = new List<T>();

        public T Add()
        {
            T item = new T();
            List.Add(item);
            return item;
        }
    }

    public class InvoicePost
    {
        readonly Company company;
        readonly SDOEngine engine;

        internal InvoicePost(Company company, SDOEngine engine)
        {
            this.company = company;
            this.engine = engine;
            Header = new Record();
            Items = new Items<InvoiceItem>();
        }

        public InvoiceType Type { get; set; }
        public Record Header { get; private set; }
        public Items<InvoiceItem> Items { get; private set; }

        public int GetNextNumber()
        {
            return company.LastInvoiceNumber + 1;
        }

        // Posts the header's total to the customer's balance: added for an invoice, taken off for a credit.
        public bool Update()
        {
            double total = Convert.ToDouble(Header["ITEMS_NET"]) + Convert.ToDouble(Header["ITEMS_TAX"]);
            if (Type == (InvoiceType)LedgerType.sdoLedgerCredit) total = -total;
            if (!company.Sales.Post(Header["ACCOUNT_REF"], total))
            {
                engine.Fail(ErrorCode.sdoInvalidValue, "The account " + Header["ACCOUNT_REF"] + " is not on the sales ledger.");
                return false;
            }
            company.LastInvoiceNumber = Math.Max(company.LastInvoiceNumber, Convert.ToInt32(Header["INVOICE_NUMBER"]));
            return true;
        }
    }

    public class TransactionPost
    {
        readonly Company company;
        readonly SDOEngine engine;

        internal TransactionPost(Company company, SDOEngine engine)
        {
            this.company = company;
            this.engine = engine;
            Header = new Record();
            Items = new Items<SplitData>();
        }

        public Record Header { get; private set; }
        public Items<SplitData> Items { get; private set; }

        // Posts the splits' net and tax to the supplier's balance.
        public bool Update()
        {
            double total = Items.List.Sum(s => Convert.ToDouble(s["NET_AMOUNT"]) + Convert.ToDouble(s["TAX_AMOUNT"]));
            if (!company.Purchases.Post(Header["ACCOUNT_REF"], total))
            {
                engine.Fail(ErrorCode.sdoInvalidValue, "The account " + Header["ACCOUNT_REF"] + " is not on the purchase ledger.");
                return false;
            }
            return true;
        }
    }
}
