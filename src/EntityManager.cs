using System.Collections.Generic;

/// <summary>
/// The registry of the match's entities.
/// </summary>
public class EntityManager
{
	static readonly EntityManager instance = new EntityManager();
	public List<object> entities = new List<object>();

	public static EntityManager GetInstance()
	{
		return instance;
	}
	public void ClearAllEntity()
	{
		entities.Clear();
	}
}
