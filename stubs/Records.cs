// Stand-in for Sage's SDO (SageDataObject220, Sage 50 Accounts v22 Data Objects), which can't be had here:
// fields by name, and the customer (sales) and supplier (purchase) ledgers' accounts.
using System;
using System.Collections.Generic;

namespace SageDataObject220
{
    public class Field
    {
        readonly Dictionary<string, object> values;
        readonly string name;

        internal Field(Dictionary<string, object> values, string name)
        {
            this.values = values;
            this.name = name;
        }

        public object Value
        {
            get
            {
                object value;
                values.TryGetValue(name, out value);
                return value;
            }
            set { values[name] = value; }
        }
    }

    public class Fields
    {
        readonly Dictionary<string, object> values;

        internal Fields(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public Field Item(ref object name)
        {
            return new Field(values, Convert.ToString(name));
        }
    }

    // Anything with fields: a header, an invoice item, a split, or a ledger record's current account.
    public class Record
    {
        internal Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Fields Fields
        {
            get { return new Fields(Values); }
        }

        internal object this[string name]
        {
            get { return new Field(Values, name).Value; }
        }
    }

    public class SalesRecord : LedgerRecord
    {
        internal SalesRecord(Ledger ledger, SDOEngine engine) : base(ledger, engine) { }
    }

    public class PurchaseRecord : LedgerRecord
    {
        internal PurchaseRecord(Ledger ledger, SDOEngine engine) : base(ledger, engine) { }
    }

    // Walks a ledger's accounts; Fields show a copy of the current one, or the new account or edit in hand.
    public class LedgerRecord : Record
    {
        readonly Ledger ledger;
        readonly SDOEngine engine;
        int position = -1;
        bool adding, editing;

        internal LedgerRecord(Ledger ledger, SDOEngine engine)
        {
            this.ledger = ledger;
            this.engine = engine;
        }

        List<Dictionary<string, object>> Accounts
        {
            get { return ledger.Accounts; }
        }

        public int Count
        {
            get { return Accounts.Count; }
        }

        bool OnAccount
        {
            get { return position >= 0 && position < Accounts.Count; }
        }

        bool MoveTo(int index)
        {
            position = Math.Max(-1, Math.Min(index, Accounts.Count));
            adding = editing = false;
            Values = new Dictionary<string, object>(OnAccount ? Accounts[position] : new Dictionary<string, object>(), StringComparer.OrdinalIgnoreCase);
            return OnAccount;
        }

        public bool MoveFirst() { return MoveTo(0); }
        public bool MoveNext() { return MoveTo(position + 1); }
        public bool MovePrev() { return MoveTo(position - 1); }
        public bool MoveLast() { return MoveTo(Accounts.Count - 1); }
        public void Move(int recno) { MoveTo(recno - 1); }
        public bool IsBOF() { return position < 0; }
        public bool IsEOF() { return position >= Accounts.Count; }
        public bool CanRemove() { return OnAccount; }

        // Stands on the account whose ACCOUNT_REF was written into Fields, or the first that starts with it.
        public bool Find(bool partial)
        {
            int index = ledger.IndexOf(Reference, partial);
            return index >= 0 && MoveTo(index);
        }

        public bool AddNew()
        {
            MoveTo(position);
            Values.Clear();
            Values["BALANCE"] = 0.0;
            adding = true;
            return true;
        }

        public bool Edit()
        {
            if (!MoveTo(position)) return Refuse(ErrorCode.sdoInvalidUse, "There is no account to edit.");
            editing = true;
            return true;
        }

        public bool Update()
        {
            if (!adding && !editing) return Refuse(ErrorCode.sdoInvalidUse, "There is no new account or edit to store.");
            string reference = Reference;
            if (reference == "") return Refuse(ErrorCode.sdoInvalidKey, "The ACCOUNT_REF is empty.");
            int existing = ledger.IndexOf(reference, false);
            if (existing >= 0 && (adding || existing != position)) return Refuse(ErrorCode.sdoInvalidKey, "The account " + reference + " already exists.");
            if (adding)
            {
                Accounts.Add(Values);
                return MoveTo(Accounts.Count - 1);
            }
            Accounts[position] = Values;
            return MoveTo(position);
        }

        public bool CancelUpdate()
        {
            MoveTo(position);
            return true;
        }

        public bool Remove()
        {
            if (!OnAccount) return Refuse(ErrorCode.sdoInvalidUse, "There is no account to remove.");
            Accounts.RemoveAt(position);
            MoveTo(position);
            return true;
        }

        string Reference
        {
            get { return Convert.ToString(this["ACCOUNT_REF"]); }
        }

        bool Refuse(ErrorCode code, string text)
        {
            engine.Fail(code, text);
            return false;
        }
    }
}
