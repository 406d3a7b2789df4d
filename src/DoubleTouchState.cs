namespace InputEntityStates
{
	/// <summary>
	/// The input state of normal play, one object shared by all.
	/// </summary>
	public class DoubleTouchState
	{
		static readonly DoubleTouchState instance = new DoubleTouchState();

		public static DoubleTouchState GetInstance()
		{
			return instance;
		}
	}
}
