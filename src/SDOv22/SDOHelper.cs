using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    [ComVisible(false)]
    public static class SDOHelper
    {
        /// <summary>
        /// Fields is reached by late binding, so any object with a Fields property works. The Field
        /// and Fields wrappers from each call are released at once. The IsComObject check skips
        /// plain .NET objects, which FinalReleaseComObject would reject.
        /// </summary>
        public static void Write(object oObject, string fname, object value)
        {
            SageDataObject220.Fields pFields = GetFields(oObject);
            SageDataObject220.Field pField = GetField(pFields, fname);
            pField.Value = value;
            if (Marshal.IsComObject(pField)) Marshal.FinalReleaseComObject(pField);
            if (Marshal.IsComObject(pFields)) Marshal.FinalReleaseComObject(pFields);
        }

        public static Object Read(object oObject, string fname)
        {
            SageDataObject220.Fields pFields = GetFields(oObject);
            SageDataObject220.Field pField = GetField(pFields, fname);
            // The value is read before the Field is released.
            object result = pField.Value;
            if (Marshal.IsComObject(pField)) Marshal.FinalReleaseComObject(pField);
            if (Marshal.IsComObject(pFields)) Marshal.FinalReleaseComObject(pFields);
            return result;
        }

        public static SageDataObject220.Field GetField(SageDataObject220.Fields fields, string fName)
        {
            object pName = fName;
            // Item takes the name by ref, which is why it is boxed into a local first.
            return fields.Item(ref pName);
        }

        public static SageDataObject220.Fields GetFields(object oObject)
        {
            return (SageDataObject220.Fields)(oObject.GetType().InvokeMember("Fields", System.Reflection.BindingFlags.GetProperty, null,
            oObject, null));
        }

        public static object Add(object oObject)
        {
            // Calls a parameterless Add by reflection; the caller casts the result.
            return oObject.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, oObject, null);
        }
    }
}
