/*
 * A COM-visible enum of invoice, credit, proforma and quotation kinds, explicitly numbered 0 to 12
 * with no gaps, so each number names exactly one member.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    [ComVisible(true), Guid("956824D9-78EE-47AD-9740-766216CDEE22")]
    public enum sdoInvoiceTypes
    {
        sdoProductInvoice = 0,
        sdoSopInvoice = 1,
        sdoServiceInvoice = 2,
        sdoProductCredit = 3,
        sdoServiceCredit = 4,
        sdoProductProforma = 5,
        sdoProductQuotation = 6,
        sdoServiceProforma = 7,
        sdoServiceQuotation = 8,
        sdoSopQuote = 9,
        sdoPopQuote = 10,
        sdoSopProforma = 11,
        sdoPopProforma = 12
    }
}
