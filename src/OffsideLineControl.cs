/// <summary>
/// The offside line of the match scene; DisappearOffsideLine hides it.
/// </summary>
public class OffsideLineControl : MonoInstance<OffsideLineControl>
{
	public void DisappearOffsideLine()
	{
		gameObject.active = false;
	}
}
