/*
 * Wraps the limited-time offer screen. Show logs, activates this object and loads the
 * UI_LimitedTimeBuy prefab only when no instance exists, then shows it. Hide, the button calls and
 * IsShowing go to the instance when there is one. Hide destroys the prefab only when willDestroy
 * was set after Show.
 */
using UnityEngine;

public class UI_LimitedTimeBuy_Creator : MonoInstance<UI_LimitedTimeBuy_Creator>, UIBase
{
	public UICreator creator = new UICreator();
	
	public UI_LimitedTimeBuy_Creator() {		
	}
	
	#region UIBase members
	
	public void Show()
	{
		Debug.Log("UI_LimitedTimeBuy_Creator.Show()");
		gameObject.active = true;
		creator.willDestroy = false;
		if (MonoInstance<UI_LimitedTimeBuy>.instance == null)
		{
			creator.createUI(transform, "UIPrefab/UI_LimitedTimeBuy");
		}
		
		// UI_LimitedTimeBuy.Show takes no parent, unlike the help screen.
		MonoInstance<UI_LimitedTimeBuy>.instance.Show();
	}
	
	public void Hide()
	{
		if (MonoInstance<UI_LimitedTimeBuy>.instance != null)
		{
			MonoInstance<UI_LimitedTimeBuy>.instance.Hide();
		}
		
		// Show resets willDestroy to false, so an ordinary Show and Hide pair keeps the prefab
		// alive for reuse.
		if (creator.willDestroy)
		{
			creator.destroyUI();
		}
		
		// The creator object is deactivated along with its screen.
		gameObject.active = false;
	}
	public void EnableButtons() {
		if (MonoInstance<UI_LimitedTimeBuy>.instance != null)
		MonoInstance<UI_LimitedTimeBuy>.instance.EnableButtons();
	}
	public void DisableButtons() {
		if (MonoInstance<UI_LimitedTimeBuy>.instance != null)
		MonoInstance<UI_LimitedTimeBuy>.instance.DisableButtons();
	}
	/// <summary>
	/// Returns false when the screen was never created.
	/// </summary>
	public bool IsShowing() {
		if(MonoInstance<UI_LimitedTimeBuy>.instance != null)
			return MonoInstance<UI_LimitedTimeBuy>.instance.IsShowing();
		return false;
	}
	#endregion
}
