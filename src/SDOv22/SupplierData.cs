using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SDOv22
{
    /// <summary>
    /// Wraps one PurchaseRecord. Until SetWorkspace runs, every member does nothing and returns
    /// false, 0 or null.
    /// </summary>
    [Guid(SupplierData.SupplierData_CLSID)]
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SupplierData : ISupplierData
    {
        public const string ISupplierData_IID = "B783BAA5-BA87-4143-859C-61B2B18CFE27";
        public const string SupplierData_CLSID = "F3C68AD8-0EB8-48CC-83C4-4EF047CA8283";

        SageDataObject220.WorkSpace workspace;
        SageDataObject220.SDOEngine engine;
        SageDataObject220.PurchaseRecord purchaseRecord;

        public SupplierData()
        {
            workspace = null;
            engine = null;
            purchaseRecord = null;
        }
        public SupplierData(SDO sdo) : this()
        {
            SetWorkspace(sdo.Workspace, sdo.Engine);
        }

        public void SetWorkspace(SageDataObject220.WorkSpace ws, SageDataObject220.SDOEngine sdo)
        {
            workspace = ws;
            engine = sdo;
            // Each call makes a new record, dropping the previous one and its position.
            purchaseRecord = (SageDataObject220.PurchaseRecord)ws.CreateObject("PurchaseRecord");
        }

        public bool IsBOF()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.IsBOF();
        }
        /// <summary>
        /// With no record this returns false, and so does MoveNext. A walk must therefore stop on
        /// MoveNext's result, not on IsEOF alone.
        /// </summary>
        public bool IsEOF()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.IsEOF();
        }
        public void Move(int recno)
        {
            if (purchaseRecord == null) return;
            purchaseRecord.Move(recno);
        }
        public bool MoveFirst()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.MoveFirst();
        }
        public bool MovePrev()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.MovePrev();
        }
        public bool MoveNext()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.MoveNext();
        }
        public bool MoveLast()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.MoveLast();
        }
        public bool Find(string accRef, bool partial)
        {
            if (purchaseRecord == null) return false;
            try
            {
                // The key is written into the record's own ACCOUNT_REF field before the search.
                // Any exception is shown in a message box and gives false.
                SDOHelper.Write(purchaseRecord, "ACCOUNT_REF", accRef);
                return purchaseRecord.Find( partial);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return false;
        }
        public bool AddNew()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.AddNew();
        }
        public bool Edit()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.Edit();
        }
        public bool Remove()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.Remove();
        }
        public bool Update()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.Update();
        }
        public bool CancelUpdate()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.CancelUpdate();
        }
        public bool CanRemove()
        {
            if (purchaseRecord == null) return false;
            return purchaseRecord.CanRemove();
        }
        public int Count()
        {
            if (purchaseRecord == null) return 0;
            return purchaseRecord.Count;
        }
        public object GetField(string strField)
        {
            if (purchaseRecord == null) return null;
            return SDOHelper.Read(purchaseRecord, strField);
        }
        public void SetField(string strField, object value)
        {
            if (purchaseRecord == null) return;
            SDOHelper.Write(purchaseRecord, strField, value);
        }
        public void SetFieldAsString(string strField, string value)
        {
            if (purchaseRecord == null) return;
            // Same as SetField, with the value passed as a string.
            SDOHelper.Write(purchaseRecord, strField, value);
        }
    }
}
