/// <summary>
/// The match's input entity: its current state; it joins the EntityManager when made.
/// </summary>
public class InputEntity
{
	public object currentState;

	public InputEntity()
	{
		EntityManager.GetInstance().entities.Add(this);
	}
	public void ChangeStatesFSM(object state)
	{
		currentState = state;
	}
}
