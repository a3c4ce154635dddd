using System;
using System.Collections;
using System.Runtime.InteropServices;


namespace SDOv22
{
    /// <summary>
    /// Plain property bag for one invoice line, with the same null and zero defaults as
    /// InvoiceHeader, since there is no constructor logic.
    /// </summary>
    [Guid(InvoiceItemLine.InvoiceItemLine_CLSID)]
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class InvoiceItemLine : IInvoiceItemLine
    {
        public const string IInvoiceItemLine_IID = "34034F6B-581D-4397-84D8-79EF2655296D";
        public const string InvoiceItemLine_CLSID = "A4377BAA-A462-4B35-BE42-3CEFE8458097";

        string strText;
        public string Text
        {
            get { return strText; }
            set { strText = value; }
        }
        string strPOST_TEXT;
        public string POST_TEXT
        {
            get { return strPOST_TEXT; }
            set { strPOST_TEXT = value; }
        }
        int intSERVICE_ITEM_LINES;
        public int SERVICE_ITEM_LINES
        {
            get { return intSERVICE_ITEM_LINES; }
            set { intSERVICE_ITEM_LINES = value; }
        }
        double dbNET_AMOUNT;
        public double NET_AMOUNT
        {
            get { return dbNET_AMOUNT; }
            set { dbNET_AMOUNT = value; }
        }
        double dbFULL_NET_AMOUNT;
        public double FULL_NET_AMOUNT
        {
            get { return dbFULL_NET_AMOUNT; }
            set { dbFULL_NET_AMOUNT = value; }
        }
        double dbTAX_AMOUNT;
        public double TAX_AMOUNT
        {
            get { return dbTAX_AMOUNT; }
            set { dbTAX_AMOUNT = value; }
        }
        string strNOMINAL_CODE;
        public string NOMINAL_CODE
        {
            get { return strNOMINAL_CODE; }
            set { strNOMINAL_CODE = value; }
        }
        short shTAX_CODE;
        public short TAX_CODE
        {
            get { return shTAX_CODE; }
            set { shTAX_CODE = value; }
        }
        double dbTAX_RATE;
        public double TAX_RATE
        {
            get { return dbTAX_RATE; }
            set { dbTAX_RATE = value; }
        }
        short shDEPT_NUMBER;
        public short DEPT_NUMBER
        {
            get { return shDEPT_NUMBER; }
            set { shDEPT_NUMBER = value; }
        }
        string strDESCRIPTION;
        public string DESCRIPTION
        {
            get { return strDESCRIPTION; }
            set { strDESCRIPTION = value; }
        }
        double dbUNIT_PRICE;
        public double UNIT_PRICE
        {
            get { return dbUNIT_PRICE; }
            set { dbUNIT_PRICE = value; }
        }
    }

    /// <summary>
    /// Add is the only public way to insert, so every entry is an InvoiceItemLine and the cast in
    /// Item holds.
    /// </summary>
    [Guid(InvoiceItemLineCollection.InvoiceItemLineCollection_CLSID)]
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class InvoiceItemLineCollection : CollectionBase, IInvoiceItemLineCollection
    {
        public const string IInvoiceItemLineCollection_IID = "B5A88A13-1D77-4595-984D-53AB6C53EF97";
        public const string InvoiceItemLineCollection_CLSID = "947CB47B-F82F-4FB3-9F89-F19C45390F9D";

        /// <summary>
        /// The new line is stored before being returned, so the caller fills in the same instance
        /// the collection holds.
        /// </summary>
        public IInvoiceItemLine Add()
        {
            InvoiceItemLine invoiceItem = new InvoiceItemLine();
            this.List.Add(invoiceItem);
            return invoiceItem;
        }

        /// <summary>
        /// Valid indices run from 0 to Count - 1: with 3 lines, 0, 1 and 2 are accepted. An
        /// out-of-range index shows a message box and does not throw. Removing shifts later lines
        /// down by one.
        /// </summary>
        public void Remove(int index)
        {
            if (index > List.Count - 1 || index < 0)
            {
                System.Windows.Forms.MessageBox.Show("Index out of bounds");
            }
            else
            {
                List.RemoveAt(index);
            }
        }

        /// <summary>
        /// There is no bounds check here, so an out-of-range index throws
        /// ArgumentOutOfRangeException from the underlying list, unlike Remove.
        /// </summary>
        public IInvoiceItemLine Item(int index)
        {
            return (IInvoiceItemLine)List[index];
        }
    }
}
