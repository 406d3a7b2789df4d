/// <summary>
/// Owns a MyControlePlayerData created with it, so the field starts non-null.
/// </summary>
public class MyControlePlayer
{
	public MyControlePlayerData m_dMyControlePlayerData = new MyControlePlayerData();
}
