/*
 * A COM-visible enum of invoice item kinds with explicit values 0, 1 and 2.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    [ComVisible(true), Guid("97225C4A-57AC-46E9-9D6B-DC9AF7215CE1")]
    public enum sdoInvoiceItemsType
    {
        sdoItemStock = 0,
        sdoItemService = 1,
        sdoItemQtyService = 2
    }
}
