/*
 * Wraps the login reward screen. Show activates this object, loads the UI_LoginAward prefab under
 * it only when no instance exists and then shows it. Hide, the button calls and IsShowing reach
 * the instance only when it exists.
 */
using UnityEngine;

public class UI_LoginAward_Creator : MonoInstance<UI_LoginAward_Creator>, UIBase
{
	public UICreator creator = new UICreator();
	
	public UI_LoginAward_Creator() {		
	}
	
	#region UIBase members
	
	public void Show()
	{
		gameObject.active = true;
		creator.willDestroy = false;
		if (MonoInstance<UI_LoginAward>.instance == null)
		{
			creator.createUI(transform, "UIPrefab/UI_LoginAward");
		}
		
		// UI_LoginAward.Show recomputes today's reward day every time the screen opens.
		MonoInstance<UI_LoginAward>.instance.Show();
	}
	
	public void Hide()
	{
		if (MonoInstance<UI_LoginAward>.instance != null)
		{
			MonoInstance<UI_LoginAward>.instance.Hide();
		}
		
		if (creator.willDestroy)
		{
			creator.destroyUI();
		}
		
		// The creator object is deactivated along with its screen.
		gameObject.active = false;
	}
	public void EnableButtons() {
		if (MonoInstance<UI_LoginAward>.instance != null)
		MonoInstance<UI_LoginAward>.instance.EnableButtons();
	}
	public void DisableButtons() {
		if (MonoInstance<UI_LoginAward>.instance != null)
		MonoInstance<UI_LoginAward>.instance.DisableButtons();
	}
	/// <summary>
	/// Returns false until the screen has been created.
	/// </summary>
	public bool IsShowing() {
		if(MonoInstance<UI_LoginAward>.instance != null)
			return MonoInstance<UI_LoginAward>.instance.IsShowing();
		return false;
	}
	#endregion
}
