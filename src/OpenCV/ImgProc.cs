/*
 * Declares a public class with no members, so it holds no state and does nothing.
 */
namespace OpenCV
{
	public class ImgProc
	{
	}
}
