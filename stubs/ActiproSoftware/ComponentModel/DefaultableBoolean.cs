// Stand-in for the ActiproSoftware component model: a boolean that can also take its default.
namespace ActiproSoftware.ComponentModel
{
	public enum DefaultableBoolean
	{
		Default,
		True,
		False
	}
}
