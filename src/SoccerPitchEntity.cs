/// <summary>
/// The pitch's entity; it joins the EntityManager when made.
/// </summary>
public class SoccerPitchEntity
{
	public SoccerPitchEntityData m_dSoccerPitchEntityData = new SoccerPitchEntityData();

	public SoccerPitchEntity(SoccerPitch pitch)
	{
		m_dSoccerPitchEntityData.pitch = pitch;
		EntityManager.GetInstance().entities.Add(this);
	}
}
