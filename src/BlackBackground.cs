/// <summary>
/// The black screen over the match scene; StopShowing hides it.
/// </summary>
public class BlackBackground : MonoInstance<BlackBackground>
{
	public void StopShowing()
	{
		gameObject.active = false;
	}
}
