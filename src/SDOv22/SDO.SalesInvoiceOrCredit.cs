/*
 * Builds a sales invoice or credit from the header values in hdr and the lines in items, both held
 * elsewhere on this SDO instance, and posts it through an InvoicePost object created from
 * workspace. Each item becomes an InvoiceItem, then the header fields are written; text values are
 * cut to fixed maximum lengths, and optional header strings that are null or empty are written as
 * empty text. The return value is the result of Update, or false if anything inside the try block
 * throws. After the try block finishes, items is cleared, so callers must fill items again before
 * each post.
 */
using System;
using SageDataObject220;
using System.Windows.Forms;

namespace SDOv22
{
    /// <summary>
    /// FUNCTIONS FOR COM OBJECT
    /// </summary>
    public partial class SDO : ISDO
    {
        /// <summary>
        /// Post a Sales Invoice to Sage
        /// </summary>
        public bool PostSalesInvoice(sdoLedgerTypes LedgerType)
        {
            // Starts false so that any exception path returns false.
            bool postresult = false;
            // Created outside the try block, so a failure here is not caught by the handler below
            // and items is not cleared.
            InvoicePost _post = (InvoicePost)workspace.CreateObject("InvoicePost");

            try
            {
                // The numeric value of LedgerType is carried over as the InvoiceType, so both
                // enums must match value for value for the intended document type to be posted.
                _post.Type = (InvoiceType)LedgerType;

                // The next invoice number is read from the post object and written before any
                // lines are added.
                SDOHelper.Write(_post.Header, "INVOICE_NUMBER", _post.GetNextNumber());

                foreach (InvoiceItemLine _itm in items)
                {
                    InvoiceItem ItemLine;
                    // SDOHelper.Add appends a new line to the post's Items collection and returns
                    // it for filling.
                    ItemLine = (InvoiceItem)SDOHelper.Add(_post.Items);
                    // Text and the TEXT field come from two different item values, each limited to
                    // 60 characters; for example, a 75-character value keeps only its first 60. A
                    // null value throws here and is caught below, which abandons the whole post.
                    ItemLine.Text = (_itm.Text.Length > 60 ? _itm.Text.Substring(0, 60) : _itm.Text);
                    SDOHelper.Write(ItemLine, "TEXT", (_itm.POST_TEXT.Length > 60 ? _itm.POST_TEXT.Substring(0, 60) : _itm.POST_TEXT));
                    SDOHelper.Write(ItemLine, "SERVICE_ITEM_LINES", _itm.SERVICE_ITEM_LINES);
                    // Every line is posted with a quantity of 1, whatever the item holds.
                    SDOHelper.Write(ItemLine, "QTY_ORDER", 1.00);
                    SDOHelper.Write(ItemLine, "DESCRIPTION", (_itm.DESCRIPTION.Length > 60 ? _itm.DESCRIPTION.Substring(0, 60) : _itm.DESCRIPTION));
                    SDOHelper.Write(ItemLine, "NET_AMOUNT", _itm.NET_AMOUNT);
                    SDOHelper.Write(ItemLine, "FULL_NET_AMOUNT", _itm.FULL_NET_AMOUNT);
                    // Tax is rounded to two decimal places before writing, so 1.2345 becomes 1.23;
                    // net amounts are written unrounded.
                    SDOHelper.Write(ItemLine, "TAX_AMOUNT", Math.Round(_itm.TAX_AMOUNT, 2));
                    // Nominal codes are limited to 8 characters, so "400012345" becomes
                    // "40001234".
                    SDOHelper.Write(ItemLine, "NOMINAL_CODE", (_itm.NOMINAL_CODE.Length > 8 ? _itm.NOMINAL_CODE.Substring(0, 8) : _itm.NOMINAL_CODE));
                    SDOHelper.Write(ItemLine, "TAX_CODE", _itm.TAX_CODE);
                    SDOHelper.Write(ItemLine, "TAX_RATE", _itm.TAX_RATE);
                    SDOHelper.Write(ItemLine, "UNIT_PRICE", _itm.UNIT_PRICE);
                    SDOHelper.Write(ItemLine, "DEPT_NUMBER", _itm.DEPT_NUMBER);
                    // The cast makes the value go in as a byte rather than an int; every line gets
                    // the same flag.
                    SDOHelper.Write(ItemLine, "TAX_FLAG", (byte)1);
                }

                SDOHelper.Write(_post.Header, "INVOICE_DATE", hdr.INVOICE_DATE);
                // Each optional header string follows the same pattern: null or empty writes an
                // empty string, so Length is never read on null, and otherwise the value is cut to
                // the field's limit.
                if (String.IsNullOrEmpty(hdr.NOTES_1))
                {
                    SDOHelper.Write(_post.Header, "NOTES_1", "");
                }
                else
                {
                    SDOHelper.Write(_post.Header, "NOTES_1", (hdr.NOTES_1.Length > 60 ? hdr.NOTES_1.Substring(0, 60) : hdr.NOTES_1));
                }
                if (String.IsNullOrEmpty(hdr.NOTES_2))
                {
                    SDOHelper.Write(_post.Header, "NOTES_2", "");
                }
                else
                {
                    SDOHelper.Write(_post.Header, "NOTES_2", (hdr.NOTES_2.Length > 60 ? hdr.NOTES_2.Substring(0, 60) : hdr.NOTES_2));
                }
                if (String.IsNullOrEmpty(hdr.NOTES_3))
                {
                    SDOHelper.Write(_post.Header, "NOTES_3", "");
                }
                else
                {
                    SDOHelper.Write(_post.Header, "NOTES_3", (hdr.NOTES_3.Length > 60 ? hdr.NOTES_3.Substring(0, 60) : hdr.NOTES_3));
                }
                if (String.IsNullOrEmpty(hdr.TAKEN_BY))
                {
                    SDOHelper.Write(_post.Header, "TAKEN_BY", "");
                }
                else
                {
                    SDOHelper.Write(_post.Header, "TAKEN_BY", (hdr.TAKEN_BY.Length > 60 ? hdr.TAKEN_BY.Substring(0, 60) : hdr.TAKEN_BY));
                }
                if (String.IsNullOrEmpty(hdr.ORDER_NUMBER))
                {
                    SDOHelper.Write(_post.Header, "ORDER_NUMBER", "");
                }
                else
                {
                    // Order numbers keep at most 7 characters, shorter than the other reference
                    // fields.
                    SDOHelper.Write(_post.Header, "ORDER_NUMBER", (hdr.ORDER_NUMBER.Length > 7 ? hdr.ORDER_NUMBER.Substring(0, 7) : hdr.ORDER_NUMBER));
                }
                if (String.IsNullOrEmpty(hdr.CUST_ORDER_NUMBER))
                {
                    SDOHelper.Write(_post.Header, "CUST_ORDER_NUMBER", "");
                }
                else
                {
                    // The customer order number, telephone number and contact name allow up to 30
                    // characters.
                    SDOHelper.Write(_post.Header, "CUST_ORDER_NUMBER", (hdr.CUST_ORDER_NUMBER.Length > 30 ? hdr.CUST_ORDER_NUMBER.Substring(0, 30) : hdr.CUST_ORDER_NUMBER));
                }
                if (String.IsNullOrEmpty(hdr.PAYMENT_REF))
                {
                    SDOHelper.Write(_post.Header, "PAYMENT_REF", "");
                }
                else
                {
                    SDOHelper.Write(_post.Header, "PAYMENT_REF", (hdr.PAYMENT_REF.Length > 8 ? hdr.PAYMENT_REF.Substring(0, 8) : hdr.PAYMENT_REF));
                }
                if (String.IsNullOrEmpty(hdr.GLOBAL_NOM_CODE))
                {
                    SDOHelper.Write(_post.Header, "GLOBAL_NOM_CODE", "");
                }
                else
                {
                    SDOHelper.Write(_post.Header, "GLOBAL_NOM_CODE", (hdr.GLOBAL_NOM_CODE.Length > 8 ? hdr.GLOBAL_NOM_CODE.Substring(0, 8) : hdr.GLOBAL_NOM_CODE));
                }
                if (String.IsNullOrEmpty(hdr.GLOBAL_DETAILS))
                {
                    SDOHelper.Write(_post.Header, "GLOBAL_DETAILS", "");
                }
                else
                {
                    SDOHelper.Write(_post.Header, "GLOBAL_DETAILS", (hdr.GLOBAL_DETAILS.Length > 60 ? hdr.GLOBAL_DETAILS.Substring(0, 60) : hdr.GLOBAL_DETAILS));
                }
                // The header totals are copied from hdr as they are, not summed from the lines
                // written above.
                SDOHelper.Write(_post.Header, "INVOICE_TYPE_CODE", hdr.INVOICE_TYPE_CODE);
                SDOHelper.Write(_post.Header, "ITEMS_NET", hdr.ITEMS_NET);
                SDOHelper.Write(_post.Header, "ITEMS_TAX", hdr.ITEMS_TAX);
                // The account, name and address fields have no null check, so a null value here
                // throws and ends the post through the catch block.
                SDOHelper.Write(_post.Header, "ACCOUNT_REF", (hdr.ACCOUNT_REF.Length > 8 ? hdr.ACCOUNT_REF.Substring(0, 8) : hdr.ACCOUNT_REF));
                SDOHelper.Write(_post.Header, "NAME", (hdr.NAME.Length > 60 ? hdr.NAME.Substring(0, 60) : hdr.NAME));
                SDOHelper.Write(_post.Header, "ADDRESS_1", (hdr.ADDRESS_1.Length > 60 ? hdr.ADDRESS_1.Substring(0, 60) : hdr.ADDRESS_1));
                SDOHelper.Write(_post.Header, "ADDRESS_2", (hdr.ADDRESS_2.Length > 60 ? hdr.ADDRESS_2.Substring(0, 60) : hdr.ADDRESS_2));
                SDOHelper.Write(_post.Header, "ADDRESS_3", (hdr.ADDRESS_3.Length > 60 ? hdr.ADDRESS_3.Substring(0, 60) : hdr.ADDRESS_3));
                SDOHelper.Write(_post.Header, "ADDRESS_4", (hdr.ADDRESS_4.Length > 60 ? hdr.ADDRESS_4.Substring(0, 60) : hdr.ADDRESS_4));
                SDOHelper.Write(_post.Header, "ADDRESS_5", (hdr.ADDRESS_5.Length > 60 ? hdr.ADDRESS_5.Substring(0, 60) : hdr.ADDRESS_5));
                SDOHelper.Write(_post.Header, "DEL_ADDRESS_1", (hdr.DEL_ADDRESS_1.Length > 60 ? hdr.DEL_ADDRESS_1.Substring(0, 60) : hdr.DEL_ADDRESS_1));
                SDOHelper.Write(_post.Header, "DEL_ADDRESS_2", (hdr.DEL_ADDRESS_2.Length > 60 ? hdr.DEL_ADDRESS_2.Substring(0, 60) : hdr.DEL_ADDRESS_2));
                SDOHelper.Write(_post.Header, "DEL_ADDRESS_3", (hdr.DEL_ADDRESS_3.Length > 60 ? hdr.DEL_ADDRESS_3.Substring(0, 60) : hdr.DEL_ADDRESS_3));
                SDOHelper.Write(_post.Header, "DEL_ADDRESS_4", (hdr.DEL_ADDRESS_4.Length > 60 ? hdr.DEL_ADDRESS_4.Substring(0, 60) : hdr.DEL_ADDRESS_4));
                SDOHelper.Write(_post.Header, "DEL_ADDRESS_5", (hdr.DEL_ADDRESS_5.Length > 60 ? hdr.DEL_ADDRESS_5.Substring(0, 60) : hdr.DEL_ADDRESS_5));
                if (String.IsNullOrEmpty(hdr.CUST_TEL_NUMBER))
                {
                    SDOHelper.Write(_post.Header, "CUST_TEL_NUMBER", "");
                }
                else
                {
                    SDOHelper.Write(_post.Header, "CUST_TEL_NUMBER", (hdr.CUST_TEL_NUMBER.Length > 30 ? hdr.CUST_TEL_NUMBER.Substring(0, 30) : hdr.CUST_TEL_NUMBER));
                }
                if (String.IsNullOrEmpty(hdr.CONTACT_NAME))
                {
                    SDOHelper.Write(_post.Header, "CONTACT_NAME", "");
                }
                else
                {
                    SDOHelper.Write(_post.Header, "CONTACT_NAME", (hdr.CONTACT_NAME.Length > 30 ? hdr.CONTACT_NAME.Substring(0, 30) : hdr.CONTACT_NAME));
                }
                SDOHelper.Write(_post.Header, "GLOBAL_TAX_CODE", hdr.GLOBAL_TAX_CODE);

                // Update submits the header and lines, and its boolean result becomes the method's
                // return value.
                postresult = (_post.Update());

            }
            catch (Exception)
            {
                // The message shows the engine's last error text, not the exception's message, and
                // postresult stays false.
                MessageBox.Show("The SDOv22 Generated the Following Error: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after both success and a handled error, so lines are never carried into the
            // next post.
            items.Clear();
            // Drops this method's reference to the post object once posting is over.
            _post = null;

            return postresult;
        }

    }
}
