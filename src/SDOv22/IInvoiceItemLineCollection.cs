/*
 * A dual COM interface for a list of invoice lines, where Add returns a line and Remove and Item
 * take an int index.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    [ComVisible(true), Guid("B5A88A13-1D77-4595-984D-53AB6C53EF97"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceItemLineCollection
    {
        [DispId(1)]
        IInvoiceItemLine Add();

        [DispId(2)]
        void Remove(int index);

        [DispId(3)]
        IInvoiceItemLine Item(int index);
    }
}
