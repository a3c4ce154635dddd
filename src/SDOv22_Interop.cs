/*
 * Declares a dispatch-only COM interface with a fixed GUID; TypeIdentifier lets it match the
 * same-GUID interface defined in another assembly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SageDataObject220
{
    #region Minimal IWorkSpace Interface (Enables CreateObject)
    [ComImport]
    [TypeIdentifier]
    [Guid("7075CC64-F056-11D0-A34B-000000000000")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWorkSpace
    {
        /// <summary>
        /// Calls go through IDispatch by these DispIds, so 4, 5 and 6 must match the server's
        /// member numbers; omitted Connect arguments are sent as empty strings.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        bool Connect([MarshalAs(UnmanagedType.BStr)] string Path = "", [MarshalAs(UnmanagedType.BStr)] string Usr = "", [MarshalAs(UnmanagedType.BStr)] string Psw = "", [MarshalAs(UnmanagedType.BStr)] string Unique = "");

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateObject([MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void Disconnect();
    }
    #endregion
}
