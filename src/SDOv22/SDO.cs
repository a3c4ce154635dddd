/*
 * Exposes the SDO engine to COM clients through one object that owns an engine, a single workspace
 * named SDO, and the shared invoice header and item collection. The constructor creates the engine
 * and the workspace. TestConnection and Connect both register the engine when needed and then
 * connect the workspace; the first disconnects again, while the second stays connected until
 * Disconnect. GetInvoiceHeader and GetInvoiceItemCollection hand out the header and lines that
 * PostSalesInvoice later reads, and PostPurchaseInvoice posts a single-split transaction from its
 * arguments. Failures are reported with message boxes and a false result instead of by throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SageDataObject220;

namespace SDOv22
{
    [Guid(SDO_CLSID)]
    [ProgId("SDOv22.SDO")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class SDO : ISDO
    {
        public const string ISDO_IID = "458F1498-DFDB-47A0-8037-4038E5865B41";
        /// <summary>
        /// Fixed class id for the Guid attribute on the class, so COM registration and clients see
        /// the same id for this class on every build.
        /// </summary>
        public const string SDO_CLSID = "B8B73B42-1892-4960-8FAE-8F5FC2A9DB9E";

        private SDOEngine engine;
        private WorkSpace workspace;
        private CustomerData customer;
        private SupplierData supplier;
        /// <summary>
        /// Connection details copied by Connect and then passed from these fields to the workspace.
        /// </summary>
        private string mPath;
        private string mUsername;
        private string mPassword;
        private string mUnique;
        /// <summary>
        /// One collection for the object's lifetime: callers fill it through
        /// GetInvoiceItemCollection, and PostSalesInvoice empties it after each post.
        /// </summary>
        private InvoiceItemLineCollection items;
        /// <summary>
        /// Null until GetInvoiceHeader runs; each call to that method replaces it with a new
        /// header.
        /// </summary>
        private InvoiceHeader hdr;

        public SDO()
        {
            // The workspace is added once here and reused by every connect, disconnect and post.
            engine = new SDOEngine();
            if (engine != null)
                workspace = (WorkSpace)engine.Workspaces.Add("SDO");

            items = new InvoiceItemLineCollection();
        }

        ~SDO()
        {
            items = null;
            workspace = null;
            engine = null;
        }

        public SDOEngine Engine
        {
            get { return engine; }
        }

        public WorkSpace Workspace
        {
            get { return workspace; }
        }

        /// <summary>
        /// Connects with the given details only to check them, then disconnects and returns whether
        /// the connect succeeded. Unlike Connect, it does not store the details.
        /// </summary>
        public bool TestConnection(string path, string username, string password, string unique)
        {
            bool result = false;

            bool registered = engine.IsRegistered;

            // Registration is tried only when the engine reports it is not registered. A failed
            // registration shows the engine's error and returns false before the workspace is
            // touched.
            if (!registered)
                registered = engine.Register(@"YOUR_SERIAL_NUMBER", @"YOUR_ACTIVATION_KEY", @"YOUR_APPLICATION_ID", @"Example Systems Co", 12);

            if (!registered)
            {
                MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                // The workspace is cast to IWorkSpace so Connect is called through that interface.
                result = ((IWorkSpace)workspace).Connect(path, username, password, unique);
            }
            catch (Exception)
            {
                // Seven error codes show the engine's error text, while the five codes after them,
                // and any code not listed, show nothing. The result is false in every case.
                switch (engine.LastError.Code)
                {
                    case ErrorCode.sdoNotRegistered:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoNotConnected:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoWrongVersion:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoBadDataPath:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoLogonPassword:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoLogonExclusive:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoLogonNameInUse:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoInvalidKey:
                        break;

                    case ErrorCode.sdoInvalidValue:
                        break;

                    case ErrorCode.sdoInvalidUse:
                        break;

                    case ErrorCode.sdoInvalidType:
                        break;

                    case ErrorCode.sdoLogonFail:
                        break;
                }

                result = false;
            }

            // Disconnect runs after both success and a caught failure, so the workspace is left
            // unconnected; only the early return on failed registration skips it.
            workspace.Disconnect();

            return result;
        }

        /// <summary>
        /// Uses the same registration and error handling as TestConnection, but on success the
        /// workspace stays connected for later posts until Disconnect is called.
        /// </summary>
        public bool Connect(string path, string username, string password, string unique)
        {
            // The details are stored before registration is checked, so they are kept even when
            // this call fails.
            mPath = path;
            mUsername = username;
            mPassword = password;
            mUnique = unique;

            bool result = false;

            bool registered = engine.IsRegistered;

            if (!registered)
                registered = engine.Register(@"YOUR_SERIAL_NUMBER", @"YOUR_ACTIVATION_KEY", @"YOUR_APPLICATION_ID", @"Example Systems Co", 12);

            if (!registered)
            {
                MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                result = ((IWorkSpace)workspace).Connect(mPath, mUsername, mPassword, mUnique);
            }
            catch (Exception)
            {
                switch (engine.LastError.Code)
                {
                    case ErrorCode.sdoNotRegistered:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoNotConnected:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoWrongVersion:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoBadDataPath:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoLogonPassword:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoLogonExclusive:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoLogonNameInUse:

                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case ErrorCode.sdoInvalidKey:
                        break;

                    case ErrorCode.sdoInvalidValue:
                        break;

                    case ErrorCode.sdoInvalidUse:
                        break;

                    case ErrorCode.sdoInvalidType:
                        break;

                    case ErrorCode.sdoLogonFail:
                        break;
                }

                result = false;
            }

            return result;
        }

        public void Disconnect()
        {
            workspace.Disconnect();
        }

        /// <summary>
        /// Each call returns a new wrapper bound to this object.
        /// </summary>
        public ISupplierData GetSupplier()
        {
            return new SupplierData(this);
        }

        public ICustomerData GetCustomer()
        {
            return new CustomerData(this);
        }

        /// <summary>
        /// Returns the same shared collection every time, so lines added through any returned
        /// reference are the ones PostSalesInvoice posts.
        /// </summary>
        public IInvoiceItemLineCollection GetInvoiceItemCollection()
        {
            return items;
        }

        public IInvoiceHeader GetInvoiceHeader()
        {
            // Assigns and returns a new header, so values set on a header from an earlier call are
            // no longer what PostSalesInvoice reads.
            return hdr = new InvoiceHeader();
        }

        /// <summary>
        /// Posts one transaction whose single split carries the whole net and tax amounts. Returns
        /// Update's result, or false after a message box when any step throws. Unlike
        /// PostSalesInvoice, it passes strings through without truncation and amounts without
        /// rounding.
        /// </summary>
        public bool PostPurchaseInvoice(string accountRef, DateTime dueDate, string details, string invNo, double netAmt, double taxAmt, string nomCode, int taxCode, int deptCode)
        {
            bool result = false;

            TransactionPost tp = (TransactionPost)workspace.CreateObject("TransactionPost");

            try
            {
                SDOHelper.Write(tp.Header, "ACCOUNT_REF", accountRef);
                // The same type value is written on the header and on the split.
                SDOHelper.Write(tp.Header, "TYPE", (Byte)6);
                // dueDate is used as the date of both the header and the split.
                SDOHelper.Write(tp.Header, "DATE", dueDate);
                SDOHelper.Write(tp.Header, "DETAILS", details);
                SDOHelper.Write(tp.Header, "INV_REF", invNo);

                SplitData sd = (SplitData)SDOHelper.Add(tp.Items);
                SDOHelper.Write(sd, "TYPE", (Byte)6);
                SDOHelper.Write(sd, "NOMINAL_CODE", nomCode);
                // Tax and department codes are narrowed to Int16; in an unchecked context a value
                // such as 40000 wraps to -25536.
                SDOHelper.Write(sd, "TAX_CODE", (Int16)taxCode);
                SDOHelper.Write(sd, "DATE", dueDate);
                SDOHelper.Write(sd, "DETAILS", details);
                SDOHelper.Write(sd, "DEPT_NUMBER", (Int16)deptCode);
                SDOHelper.Write(sd, "NET_AMOUNT", netAmt);
                SDOHelper.Write(sd, "TAX_AMOUNT", taxAmt);

                result = tp.Update();
            }
            catch (Exception)
            {
                // Reports the engine's last error text; the exception object is not used.
                MessageBox.Show("The SDOv22 Generated the Following Error: " + engine.LastError.Text, "SDOv22", MessageBoxButtons.OK, MessageBoxIcon.Error);

                result = false;
            }

            tp = null;

            return result;
        }
    }
}
