/*
 * MSHTML text range interface covering the members declared here: duplicating and comparing
 * ranges, collapsing them, moving their start or end by a unit string, selecting, scrolling into
 * view, pasting HTML and finding text. Optional parameters carry defaults, so C# callers can leave
 * them out.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, TypeIdentifier, Guid("3050F220-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLTxtRange
    {
        [DispId(0x3f0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLTxtRange duplicate();
        [DispId(0x3f3)]
        bool isEqual([In, MarshalAs(UnmanagedType.Interface)] IHTMLTxtRange range);
        [DispId(0x3f4)]
        void scrollIntoView([In] bool fStart = true);
        [DispId(0x3f5)]
        void collapse([In] bool Start = true);
        [DispId(0x3f8)]
        int moveStart([In, MarshalAs(UnmanagedType.BStr)] string Unit, [In] int Count = 1);
        [DispId(0x3f9)]
        int moveEnd([In, MarshalAs(UnmanagedType.BStr)] string Unit, [In] int Count = 1);
        [DispId(1024)]
        void select();
        [DispId(0x402)]
        void pasteHTML([In, MarshalAs(UnmanagedType.BStr)] string html);
        /// <summary>
        /// Returns a bool telling whether the text was found; Count and Flags take their defaults
        /// when they are omitted.
        /// </summary>
        [DispId(0x3fb)]
        bool findText([In, MarshalAs(UnmanagedType.BStr)] string String, [In] int Count = 1073741823, [In] int Flags = 0);
    }
}
