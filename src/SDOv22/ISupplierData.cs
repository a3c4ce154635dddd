/*
 * A dual COM interface for navigating and editing supplier records, with the same members and
 * DispIds as ICustomerData but its own Guid.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    /// <summary>
    /// Because the Guid differs, COM treats this as a separate interface, and an object
    /// implementing only ICustomerData does not answer a QueryInterface for it.
    /// </summary>
    [ComVisible(true), Guid("B783BAA5-BA87-4143-859C-61B2B18CFE27"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISupplierData
    {
        [DispId(1)]
        bool MoveFirst();

        [DispId(2)]
        bool MoveNext();

        [DispId(3)]
        bool MovePrev();

        [DispId(4)]
        bool MoveLast();

        [DispId(5)]
        void Move(int recno);

        [DispId(6)]
        bool IsBOF();

        [DispId(7)]
        bool IsEOF();

        [DispId(8)]
        bool Find(string accRef, bool partial);

        [DispId(9)]
        bool AddNew();

        [DispId(10)]
        bool Edit();

        [DispId(11)]
        bool Remove();

        [DispId(12)]
        bool Update();

        [DispId(13)]
        bool CancelUpdate();

        [DispId(14)]
        bool CanRemove();

        [DispId(15)]
        Int32 Count();

        [DispId(16)]
        object GetField(String strField);

        [DispId(17)]
        void SetField(String strField, object value);

        [DispId(18)]
        void SetFieldAsString(String strField, String value);
    }
}
