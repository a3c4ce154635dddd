// Stand-in for Sage's SDO (SageDataObject220, Sage 50 Accounts v22 Data Objects), which can't be had here.
// It keeps each company's ledgers in memory for the life of the process and refuses the SDO licence.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace SageDataObject220
{
    public enum ErrorCode
    {
        sdoNotRegistered = 1,
        sdoNotConnected,
        sdoWrongVersion,
        sdoBadDataPath,
        sdoLogonPassword,
        sdoLogonExclusive,
        sdoLogonNameInUse,
        sdoInvalidKey,
        sdoInvalidValue,
        sdoInvalidUse,
        sdoInvalidType,
        sdoLogonFail
    }

    public class SDOError
    {
        public ErrorCode Code { get; internal set; }
        public string Text { get; internal set; } = "";
    }

    public class SDOEngine
    {
        public SDOEngine()
        {
            Workspaces = new Workspaces(this);
            LastError = new SDOError();
        }

        public Workspaces Workspaces { get; private set; }
        public SDOError LastError { get; private set; }

        // The stand-in holds no licence: it is never registered and refuses every key.
        public bool IsRegistered
        {
            get { return false; }
        }

        public bool Register(string serialNumber, string activationKey, string applicationId, string company, int version)
        {
            Fail(ErrorCode.sdoNotRegistered, "The SDO licence was refused: this stand-in for Sage's SDO registers no key.");
            return false;
        }

        internal COMException Fail(ErrorCode code, string text)
        {
            LastError = new SDOError { Code = code, Text = text };
            return new COMException(text);
        }
    }

    public class Workspaces
    {
        readonly SDOEngine engine;

        internal Workspaces(SDOEngine engine)
        {
            this.engine = engine;
        }

        public WorkSpace Add(string name)
        {
            return new WorkSpace(engine);
        }
    }

    public class WorkSpace
    {
        readonly SDOEngine engine;
        Company company;

        internal WorkSpace(SDOEngine engine)
        {
            this.engine = engine;
        }

        public bool Connect(string path, string user, string password, string unique)
        {
            if (!Directory.Exists(path))
                throw engine.Fail(ErrorCode.sdoBadDataPath, "No company data at " + path);
            company = Company.Open(path);
            return true;
        }

        public object CreateObject(string name)
        {
            if (company == null)
                throw engine.Fail(ErrorCode.sdoNotConnected, "The workspace is not connected to a company.");
            switch (name)
            {
                case "SalesRecord": return new SalesRecord(company.Sales, engine);
                case "PurchaseRecord": return new PurchaseRecord(company.Purchases, engine);
                case "InvoicePost": return new InvoicePost(company, engine);
                case "TransactionPost": return new TransactionPost(company, engine);
            }
            throw engine.Fail(ErrorCode.sdoInvalidType, "No object named " + name);
        }

        public void Disconnect()
        {
            company = null;
        }
    }

    // A company's data: its sales and purchase ledgers and the invoice numbers used.
    class Company
    {
        static readonly Dictionary<string, Company> open = new Dictionary<string, Company>();

        internal readonly Ledger Sales = new Ledger();
        internal readonly Ledger Purchases = new Ledger();
        internal int LastInvoiceNumber;

        internal static Company Open(string path)
        {
            string key = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
            lock (open)
            {
                Company company;
                if (!open.TryGetValue(key, out company))
                    open[key] = company = new Company();
                return company;
            }
        }
    }

    class Ledger
    {
        internal readonly List<Dictionary<string, object>> Accounts = new List<Dictionary<string, object>>();

        internal int IndexOf(string accountRef, bool partial)
        {
            return Accounts.FindIndex(a =>
            {
                string reference = Convert.ToString(a["ACCOUNT_REF"]);
                return partial ? reference.StartsWith(accountRef, StringComparison.OrdinalIgnoreCase)
                               : string.Equals(reference, accountRef, StringComparison.OrdinalIgnoreCase);
            });
        }

        // Adds amount to the BALANCE of the account; false when the account is not on this ledger.
        internal bool Post(object accountRef, double amount)
        {
            int index = IndexOf(Convert.ToString(accountRef), false);
            if (index < 0) return false;
            Dictionary<string, object> account = Accounts[index];
            account["BALANCE"] = Convert.ToDouble(account["BALANCE"]) + amount;
            return true;
        }
    }
}
