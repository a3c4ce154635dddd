using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SDOv22
{
    /// <summary>
    /// Wraps one SalesRecord taken from the workspace. Until SetWorkspace has run, every member
    /// does nothing and returns false, 0 or null.
    /// </summary>
    [Guid(CustomerData.CustomerData_CLSID)]
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CustomerData : ICustomerData
    {
        public const string ICustomerData_IID = "B0DE1E44-5844-48F2-804A-F3F57304FBEC";
        public const string CustomerData_CLSID = "19D1F759-6E89-4113-996B-03A2389A8D33";

        SageDataObject220.WorkSpace workspace;
        SageDataObject220.SDOEngine engine;
        SageDataObject220.SalesRecord salesRecord;

        public CustomerData()
        {
            workspace = null;
            engine = null;
            salesRecord = null;
        }
        public CustomerData(SDO sdo)
            : this()
        {
            // sdo must not be null, and its Workspace must not be null either, because
            // SetWorkspace calls CreateObject on it.
            SetWorkspace(sdo.Workspace, sdo.Engine);
        }

        public void SetWorkspace(SageDataObject220.WorkSpace ws, SageDataObject220.SDOEngine sdo)
        {
            workspace = ws;
            engine = sdo;
            // Calling this again replaces the record object, so any cursor position or pending
            // edit on the old one is lost.
            salesRecord = (SageDataObject220.SalesRecord)ws.CreateObject("SalesRecord");
        }
            

        public bool IsBOF()
        {
            // With no record, IsBOF and IsEOF both report false, so they cannot tell an unset
            // object from one positioned mid-set.
            if (salesRecord == null) return false;
            return salesRecord.IsBOF();
        }
        public bool IsEOF()
        {
            if (salesRecord == null) return false;
            return salesRecord.IsEOF();
        }
        public void Move(int recno)
        {
            if (salesRecord == null) return;
            salesRecord.Move(recno);
        }
        public bool MoveFirst()
        {
            if (salesRecord == null) return false;
            return salesRecord.MoveFirst();
        }
        public bool MovePrev()
        {
            if (salesRecord == null) return false;
            return salesRecord.MovePrev();
        }
        public bool MoveNext()
        {
            if (salesRecord == null) return false;
            return salesRecord.MoveNext();
        }
        public bool MoveLast()
        {
            if (salesRecord == null) return false;
            return salesRecord.MoveLast();
        }
        /// <summary>
        /// The key is written into the record's ACCOUNT_REF field before searching, so it
        /// overwrites that field's current value. Exceptions are shown to the user and reported as
        /// false; the other members let them propagate.
        /// </summary>
        public bool Find(string accRef, bool partial)
        {
            if (salesRecord == null) return false;
            try
            {                
                SDOHelper.Write(salesRecord, "ACCOUNT_REF", accRef);
                return salesRecord.Find(partial);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return false;
        }
        public bool AddNew()
        {
            if (salesRecord == null) return false;
            return salesRecord.AddNew();
        }
        public bool Edit()
        {
            if (salesRecord == null) return false;
            return salesRecord.Edit();
        }
        public bool Remove()
        {
            if (salesRecord == null) return false;
            return salesRecord.Remove();
        }
        public bool Update()
        {
            if (salesRecord == null) return false;
            return salesRecord.Update();
        }
        public bool CancelUpdate()
        {
            if (salesRecord == null) return false;
            return salesRecord.CancelUpdate();
        }
        public bool CanRemove()
        {
            if (salesRecord == null) return false;
            return salesRecord.CanRemove();
        }
        public int Count()
        {
            // A result of 0 means either no record object or an empty set.
            if (salesRecord == null) return 0;
            return salesRecord.Count;
        }
        public object GetField(string strField)
        {
            if (salesRecord == null) return null;
            return SDOHelper.Read(salesRecord, strField);
        }
        public void SetField(string strField, object value)
        {
            if (salesRecord == null) return;
            SDOHelper.Write(salesRecord, strField, value);
        }
        public void SetFieldAsString(string strField, string value)
        {
            if (salesRecord == null) return;
            SDOHelper.Write(salesRecord, strField, value);
        }
    }
}
