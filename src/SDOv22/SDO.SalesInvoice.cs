/*
 * Builds and posts one sales invoice through the SDO workspace, using the header and item lines
 * the caller filled in beforehand. PostSalesInvoice takes the next invoice number and copies each
 * queued line into a new invoice item. It then copies the header fields, cutting text to fixed
 * widths, and calls Update. The header comes from the hdr field set by GetInvoiceHeader, and the
 * lines come from the items collection handed out by GetInvoiceItemCollection, so both must be
 * filled before this call. The item collection is cleared on every exit, whether the post succeeds
 * or fails.
 */
using System;
using System.Windows.Forms;
using System.Security;
using SageDataObject220;

namespace SDOv22
{
    public partial class SDO : ISDO
    {
        /// <summary>
        /// Returns the result of Update, or false after showing a message box when any step throws.
        /// Every string field read here must be non-null, because its Length is read. A null
        /// string, or a null hdr when GetInvoiceHeader was never called, throws inside the try and
        /// ends in the catch.
        /// </summary>
        public bool PostSalesInvoice()
        {
            InvoicePost ip = (InvoicePost)this.workspace.CreateObject(nameof(InvoicePost));
            // Casts the ledger invoice enum value to the InvoiceType enum to choose what kind of
            // document this post object creates.
            ip.Type = (InvoiceType)LedgerType.sdoLedgerInvoice;

            try 
            {
                // The number comes from the post object itself and is written before any lines or
                // other header fields.
                SDOHelper.Write(ip.Header, "INVOICE_NUMBER", ip.GetNextNumber());

                // Each queued line becomes one new invoice item; with an empty collection no items
                // are added and only the header is posted.
                foreach (InvoiceItemLine item in this.items)
                {
                    InvoiceItem invoiceItem = (InvoiceItem)SDOHelper.Add(ip.Items);
                    // Text fields keep only their first 60 characters: a 75-character value keeps
                    // characters 0 to 59, while a 40-character value passes through unchanged.
                    invoiceItem.Text = item.Text.Length > 60 ? item.Text.Substring(0, 60) : item.Text;
                    SDOHelper.Write(invoiceItem, "TEXT", item.POST_TEXT.Length > 60 ? item.POST_TEXT.Substring(0, 60) : item.POST_TEXT);
                    SDOHelper.Write(invoiceItem, "SERVICE_ITEM_LINES", item.SERVICE_ITEM_LINES);
                    // Quantity is fixed at 1 for every line, whatever the source line holds.
                    SDOHelper.Write(invoiceItem, "QTY_ORDER", 1.00);
                    SDOHelper.Write(invoiceItem, "DESCRIPTION", item.DESCRIPTION.Length > 60 ? item.DESCRIPTION.Substring(0, 60) : item.DESCRIPTION);
                    SDOHelper.Write(invoiceItem, "NET_AMOUNT", item.NET_AMOUNT);
                    SDOHelper.Write(invoiceItem, "FULL_NET_AMOUNT", item.FULL_NET_AMOUNT);
                    // Math.Round with two places rounds half to even by default, so a tax of 0.125
                    // is written as 0.12 and 0.375 as 0.38. The other amounts on the line are
                    // written unrounded.
                    SDOHelper.Write(invoiceItem, "TAX_AMOUNT",  Math.Round(item.TAX_AMOUNT, 2));
                    // Codes and references use narrower widths than free text: 8 characters here,
                    // 7 for ORDER_NUMBER, and 30 for the customer order number, phone and contact.
                    SDOHelper.Write(invoiceItem, "NOMINAL_CODE", item.NOMINAL_CODE.Length > 8 ? item.NOMINAL_CODE.Substring(0, 8) : item.NOMINAL_CODE);
                    SDOHelper.Write(invoiceItem, "TAX_CODE", item.TAX_CODE);
                    SDOHelper.Write(invoiceItem, "TAX_RATE", item.TAX_RATE);
                    SDOHelper.Write(invoiceItem, "UNIT_PRICE", item.UNIT_PRICE);
                    SDOHelper.Write(invoiceItem, "DEPT_NUMBER", item.DEPT_NUMBER);
                }

                // The date is written as stored on the header, with no truncation or conversion.
                SDOHelper.Write(ip.Header, "INVOICE_DATE", this.hdr.INVOICE_DATE);

                SDOHelper.Write(ip.Header, "NOTES_1", this.hdr.NOTES_1.Length > 60 ? this.hdr.NOTES_1.Substring(0, 60) : this.hdr.NOTES_1);
                SDOHelper.Write(ip.Header, "NOTES_2", this.hdr.NOTES_2.Length > 60 ? this.hdr.NOTES_2.Substring(0, 60) : this.hdr.NOTES_2);
                SDOHelper.Write(ip.Header, "NOTES_3", this.hdr.NOTES_3.Length > 60 ? this.hdr.NOTES_3.Substring(0, 60) : this.hdr.NOTES_3);
                SDOHelper.Write(ip.Header, "TAKEN_BY", this.hdr.TAKEN_BY.Length > 60 ? this.hdr.TAKEN_BY.Substring(0, 60) : this.hdr.TAKEN_BY);
                SDOHelper.Write(ip.Header, "ORDER_NUMBER", this.hdr.ORDER_NUMBER.Length > 7 ? this.hdr.ORDER_NUMBER.Substring(0, 7) : this.hdr.ORDER_NUMBER);
                SDOHelper.Write(ip.Header, "CUST_ORDER_NUMBER", this.hdr.CUST_ORDER_NUMBER.Length > 30 ? this.hdr.CUST_ORDER_NUMBER.Substring(0, 30) : this.hdr.CUST_ORDER_NUMBER);
                SDOHelper.Write(ip.Header, "PAYMENT_REF", this.hdr.PAYMENT_REF.Length > 8 ? this.hdr.PAYMENT_REF.Substring(0, 8) : this.hdr.PAYMENT_REF);
                SDOHelper.Write(ip.Header, "GLOBAL_NOM_CODE", this.hdr.GLOBAL_NOM_CODE.Length > 8 ? this.hdr.GLOBAL_NOM_CODE.Substring(0, 8) : this.hdr.GLOBAL_NOM_CODE);
                SDOHelper.Write(ip.Header, "GLOBAL_DETAILS", this.hdr.GLOBAL_DETAILS.Length > 60 ? this.hdr.GLOBAL_DETAILS.Substring(0, 60) : this.hdr.GLOBAL_DETAILS);
                // The invoice type code is always the service invoice value, whatever the header
                // holds, converted to a byte before writing.
                SDOHelper.Write(ip.Header, "INVOICE_TYPE_CODE", (byte)sdoInvoiceTypes.sdoServiceInvoice);
                // Header totals are taken straight from the header object and are not computed
                // from the lines written above, so they match the items only if the caller set
                // them that way.
                SDOHelper.Write(ip.Header, "ITEMS_NET", this.hdr.ITEMS_NET);
                SDOHelper.Write(ip.Header, "ITEMS_TAX", this.hdr.ITEMS_TAX);
                SDOHelper.Write(ip.Header, "ACCOUNT_REF", this.hdr.ACCOUNT_REF.Length > 8 ? this.hdr.ACCOUNT_REF.Substring(0, 8) : this.hdr.ACCOUNT_REF);
                SDOHelper.Write(ip.Header, "NAME", this.hdr.NAME.Length > 60 ? this.hdr.NAME.Substring(0, 60) : this.hdr.NAME);

                SDOHelper.Write(ip.Header, "ADDRESS_1", this.hdr.ADDRESS_1.Length > 60 ? this.hdr.ADDRESS_1.Substring(0, 60) : this.hdr.ADDRESS_1);
                SDOHelper.Write(ip.Header, "ADDRESS_2", this.hdr.ADDRESS_2.Length > 60 ? this.hdr.ADDRESS_2.Substring(0, 60) : this.hdr.ADDRESS_2);
                SDOHelper.Write(ip.Header, "ADDRESS_3", this.hdr.ADDRESS_3.Length > 60 ? this.hdr.ADDRESS_3.Substring(0, 60) : this.hdr.ADDRESS_3);
                SDOHelper.Write(ip.Header, "ADDRESS_4", this.hdr.ADDRESS_4.Length > 60 ? this.hdr.ADDRESS_4.Substring(0, 60) : this.hdr.ADDRESS_4);
                SDOHelper.Write(ip.Header, "ADDRESS_5", this.hdr.ADDRESS_5.Length > 60 ? this.hdr.ADDRESS_5.Substring(0, 60) : this.hdr.ADDRESS_5);
                SDOHelper.Write(ip.Header, "DEL_ADDRESS_1", this.hdr.DEL_ADDRESS_1.Length > 60 ? this.hdr.DEL_ADDRESS_1.Substring(0, 60) : this.hdr.DEL_ADDRESS_1);
                SDOHelper.Write(ip.Header, "DEL_ADDRESS_2", this.hdr.DEL_ADDRESS_2.Length > 60 ? this.hdr.DEL_ADDRESS_2.Substring(0, 60) : this.hdr.DEL_ADDRESS_2);
                SDOHelper.Write(ip.Header, "DEL_ADDRESS_3", this.hdr.DEL_ADDRESS_3.Length > 60 ? this.hdr.DEL_ADDRESS_3.Substring(0, 60) : this.hdr.DEL_ADDRESS_3);
                SDOHelper.Write(ip.Header, "DEL_ADDRESS_4", this.hdr.DEL_ADDRESS_4.Length > 60 ? this.hdr.DEL_ADDRESS_4.Substring(0, 60) : this.hdr.DEL_ADDRESS_4);
                SDOHelper.Write(ip.Header, "DEL_ADDRESS_5", this.hdr.DEL_ADDRESS_5.Length > 60 ? this.hdr.DEL_ADDRESS_5.Substring(0, 60) : this.hdr.DEL_ADDRESS_5);
                SDOHelper.Write(ip.Header, "CUST_TEL_NUMBER", this.hdr.CUST_TEL_NUMBER.Length > 30 ? this.hdr.CUST_TEL_NUMBER.Substring(0, 30) : this.hdr.CUST_TEL_NUMBER);
                SDOHelper.Write(ip.Header, "CONTACT_NAME", this.hdr.CONTACT_NAME.Length > 30 ? this.hdr.CONTACT_NAME.Substring(0, 30) : this.hdr.CONTACT_NAME);
                SDOHelper.Write(ip.Header, "GLOBAL_TAX_CODE", (int)this.hdr.GLOBAL_TAX_CODE);

                // INVOICE_DATE,NOTES_1,NOTES_2,NOTES_3,TAKEN_BY,ORDER_NUMBER,CUST_ORDER_NUMBER,PAYMENT_REF,
                // GLOBAL_NOM_CODE,GLOBAL_DETAILS,GLOBAL_TAX_CODE,INVOICE_TYPE_CODE,ITEMS_NET,ITEMS_TAX,ACCOUNT_REF,
                // NAME,ADDRESS_1,ADDRESS_2,ADDRESS_3,ADDRESS_4,ADDRESS_5,DEL_ADDRESS_1,DEL_ADDRESS_2,DEL_ADDRESS_3,DEL_ADDRESS_4,
                // DEL_ADDRESS_5,CUST_TEL_NUMBER,CONTACT_NAME

                bool res = ip.Update();
                // The collection is cleared whether Update returned true or false, so the caller
                // must refill it before posting again.
                this.items.Clear();
                ip = null;
                return res;

            } catch (Exception)
            {
                // The message shows the engine's last error text rather than the caught
                // exception's message; the exception itself is discarded.
                MessageBox.Show("The SDOv22 Generated the Following Error: " + this.engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing here as well means a failed post never leaves old lines behind to be
                // sent with the next invoice.
                this.items.Clear();
                ip = null;
                return false;
            }

        }
    }
}
