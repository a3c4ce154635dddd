/*
 * A COM-visible enum of discount kinds with explicit values 0 to 6, so member order does not
 * affect the numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    [ComVisible(true), Guid("37B310F9-888A-460B-9027-905161435557")]
    public enum sdoDiscountType
    {
        sdoNoDiscount = 0,
        sdoValueDiscount = 1,
        sdoQtyDiscountA = 2,
        sdoQtyDiscountB = 3,
        sdoQtyDiscountC = 4,
        sdoQtyDiscountD = 5,
        sdoQtyDiscountE = 6
    }
}
