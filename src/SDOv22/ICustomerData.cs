/*
 * A dual COM interface for navigating and editing customer records, reachable both through its
 * vtable and through IDispatch by the fixed DispIds below.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    /// <summary>
    /// Changing this Guid, any DispId or the member order breaks COM clients already bound to the
    /// old layout.
    /// </summary>
    [ComVisible(true), Guid("B0DE1E44-5844-48F2-804A-F3F57304FBEC"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICustomerData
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
        bool Find(string accRef,bool partial);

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

        /// <summary>
        /// The object result crosses COM as a VARIANT, so its runtime type is not fixed by this
        /// declaration.
        /// </summary>
        [DispId(16)]
        object GetField(String strField);

        [DispId(17)]
        void SetField(String strField, object value);

        [DispId(18)]
        void SetFieldAsString(String strField, String value);
    }
}
