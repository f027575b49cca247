/*
 * COM interface for the MSHTML body element, exposing only createTextRange, which returns a text
 * range.
 */
using System;
using System.Runtime.InteropServices;

namespace mshtml
{
	[ComImport, TypeIdentifier, Guid("3050F1D8-98B5-11CF-BB82-00AA00BDCE0B")]
	public interface IHTMLBodyElement
	{
		[DispId(0x7dd)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IHTMLTxtRange createTextRange();
	}
}
