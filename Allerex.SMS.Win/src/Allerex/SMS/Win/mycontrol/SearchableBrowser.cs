/*
 * Declares one search call that takes text, direction, whole-word and case flags and returns a
 * bool.
 */
namespace Allerex.SMS.Win.mycontrol
{
	public interface SearchableBrowser
	{
		bool Search(string text, bool forward, bool matchWholeWord, bool matchCase);
	}
}
