/*
 * MSHTML selection interface: createRange returns the selection's range as a late-bound IDispatch
 * object, and type gives its kind as a string.
 */
using System;
using System.Runtime.InteropServices;

namespace mshtml
{
	[ComImport, TypeIdentifier, Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B")]
	public interface IHTMLSelectionObject
	{
		[DispId(0x3e9)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object createRange();
		string type { [DispId(0x3ec)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}
}
