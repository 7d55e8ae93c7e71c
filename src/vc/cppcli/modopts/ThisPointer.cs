/*
 * Declares an internal class, visible only inside its own assembly, that has no members.
 */
namespace vc.cppcli.modopts
{
	internal class ThisPointer
	{
	}
}
