using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    [ComVisible(true), Guid("088357B1-5938-4D0F-9B41-705E192F555F")]
    public enum sdoLedgerTypes
    {
        sdoLedgerInvoice = (int)SageDataObject220.LedgerType.sdoLedgerInvoice,
        sdoLedgerCredit = (int)SageDataObject220.LedgerType.sdoLedgerCredit
    }
}
