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

    // A header and its items, posted to a company's ledger.
    public class Posting<T> where T : Record, new()
    {
        internal readonly Company company;
        readonly SDOEngine engine;

        internal Posting(Company company, SDOEngine engine)
        {
            this.company = company;
            this.engine = engine;
            Header = new Record();
            Items = new Items<T>();
        }

        public Record Header { get; private set; }
        public Items<T> Items { get; private set; }

        // Adds total to the BALANCE of the header's account on ledger; false, with LastError, when it is not there.
        internal bool PostTo(Ledger ledger, string ledgerName, double total)
        {
            if (ledger.Post(Header["ACCOUNT_REF"], total)) return true;
            engine.Fail(ErrorCode.sdoInvalidValue, "The account " + Header["ACCOUNT_REF"] + " is not on the " + ledgerName + " ledger.");
            return false;
        }
    }

    public class InvoicePost : Posting<InvoiceItem>
    {
        internal InvoicePost(Company company, SDOEngine engine) : base(company, engine) { }

        public InvoiceType Type { get; set; }

        public int GetNextNumber()
        {
            return company.LastInvoiceNumber + 1;
        }

        // Posts the header's total to the customer's balance: added for an invoice, taken off for a credit.
        public bool Update()
        {
            double total = Convert.ToDouble(Header["ITEMS_NET"]) + Convert.ToDouble(Header["ITEMS_TAX"]);
            if (Type == (InvoiceType)LedgerType.sdoLedgerCredit) total = -total;
            if (!PostTo(company.Sales, "sales", total)) return false;
            company.LastInvoiceNumber = Math.Max(company.LastInvoiceNumber, Convert.ToInt32(Header["INVOICE_NUMBER"]));
            return true;
        }
    }

    public class TransactionPost : Posting<SplitData>
    {
        internal TransactionPost(Company company, SDOEngine engine) : base(company, engine) { }

        // Posts the splits' net and tax to the supplier's balance.
        public bool Update()
        {
            return PostTo(company.Purchases, "purchase", Items.List.Sum(s => Convert.ToDouble(s["NET_AMOUNT"]) + Convert.ToDouble(s["TAX_AMOUNT"])));
        }
    }
}
