/*
 * Declares an empty COM-imported interface that type equivalence matches by its GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace mshtml
{
	[ComImport, TypeIdentifier, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B")]
	public interface IHTMLElement
	{
	}
}
