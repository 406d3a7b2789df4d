/*
 * Wraps the help screen. Show loads the UI_Help prefab under this object on first use and passes
 * itself to the screen. Hide and the button calls are forwarded only when an instance exists.
 */
using UnityEngine;

public class UI_Help_Creator : MonoInstance<UI_Help_Creator>, UIBase
{
	public UICreator creator = new UICreator();
	
	public UI_Help_Creator() {		
	}
	
	#region UIBase members
	
	public void Show()
	{
		gameObject.active = true;
		creator.willDestroy = false;
		if (MonoInstance<UI_Help>.instance == null)
		{
			creator.createUI(transform, "UIPrefab/UI_Help");
		}
		
		// UI_Help.Show takes this creator as its parent argument.
		MonoInstance<UI_Help>.instance.Show(this);
	}
	
	public void Hide()
	{
		if (MonoInstance<UI_Help>.instance != null)
		{
			MonoInstance<UI_Help>.instance.Hide();
		}
		
		if (creator.willDestroy)
		{
			creator.destroyUI();
		}
		
		// The creator object is deactivated along with its screen.
		gameObject.active = false;
	}
	public void EnableButtons() {
		if (MonoInstance<UI_Help>.instance != null)
		MonoInstance<UI_Help>.instance.EnableButtons();
	}
	public void DisableButtons() {
		if (MonoInstance<UI_Help>.instance != null)
		MonoInstance<UI_Help>.instance.DisableButtons();
	}
	/// <summary>
	/// Returns false until the screen has been created.
	/// </summary>
	public bool IsShowing() {
		if(MonoInstance<UI_Help>.instance != null)
			return MonoInstance<UI_Help>.instance.IsShowing();
		return false;
	}
	#endregion
}
