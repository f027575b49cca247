/*
 * Embedded interop declaration of part of the MSHTML document interface: the body element,
 * designMode, the current selection, readyState and the three queryCommand calls. The Guid names
 * the COM interface, each DispId fixes the dispatch id a member binds to, and strings cross as
 * BSTRs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, TypeIdentifier, Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        IHTMLElement body { [DispId(0x3ec)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        string designMode { [DispId(0x3f6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3f6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        IHTMLSelectionObject selection { [DispId(0x3f9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        string readyState { [DispId(0x3fa)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Each queryCommand call takes a command identifier string: the first two return bools,
        /// and queryCommandValue returns a VARIANT, marshalled as object.
        /// </summary>
        [DispId(0x424)]
        bool queryCommandEnabled([In, MarshalAs(UnmanagedType.BStr)] string cmdID);
        [DispId(0x425)]
        bool queryCommandState([In, MarshalAs(UnmanagedType.BStr)] string cmdID);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x428)]
        object queryCommandValue([In, MarshalAs(UnmanagedType.BStr)] string cmdID);
    }
}
