/*
 * Declares two COM-visible enumerations with fixed GUIDs: program kinds as bit values, and
 * reconciliation states.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    [Guid("0F768D29-9A61-4836-9972-FEB384DB34F5")]
    [ComVisible(true)]
    public enum sdoProgramType
    {
        /// <summary>
        /// Each member is a separate bit, so kinds combine with OR, e.g. Fincon | Book = 1 | 8 = 9.
        /// </summary>
        sdoProgramFincon = (1 << 0),
        sdoProgramAccplus = (1 << 1),
        sdoProgramAccount = (1 << 2),
        sdoProgramBook = (1 << 3),
        sdoProgramInstant = (1 << 4)
    }

    [ComVisible(true)]
    [Guid("512852C8-6070-4697-B313-5B06A1185DF2")]
    public enum sdoReconcillationType
    {
        sdoNotApplicable = 0,
        sdoReconciled = 1,
        sdoUnReconciled = 0
    };
}
