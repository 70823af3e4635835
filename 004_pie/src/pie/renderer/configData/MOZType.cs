/*
 * MOZ kinds; Copy is 0, the default, while None is 3.
 */
namespace pie.renderer.configData
{
	public enum MOZType
	{
		Copy,
		InPlace,
		Replace,
		None,
		NoHangers
	}
}
