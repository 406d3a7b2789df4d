/*
 * Wraps the group stage screen. Show activates this object and loads the screen prefab under it
 * only when no UI_GroupStage instance exists yet. Hide, the button calls and IsShowing are then
 * forwarded to that instance, and each of them does nothing when the instance is missing.
 */
using UnityEngine;

public class UI_GroupStage_Creator : MonoInstance<UI_GroupStage_Creator>, UIBase
{
	public UICreator creator = new UICreator();
	
	public UI_GroupStage_Creator() {		
	}
	
	#region UIBase members
	
	public void Show()
	{
		gameObject.active = true;
		creator.willDestroy = false;
		if (MonoInstance<UI_GroupStage>.instance == null)
		{
			creator.createUI(transform, "UIPrefab/UI_GroupStage");
		}
		
		// Reached only after createUI has had its chance to produce the instance, whether it was
		// just created or already existed.
		MonoInstance<UI_GroupStage>.instance.Show(this);
	}
	
	public void Hide()
	{
		if (MonoInstance<UI_GroupStage>.instance != null)
		{
			MonoInstance<UI_GroupStage>.instance.Hide();
		}
		
		// Show always clears willDestroy, so the prefab is destroyed only if willDestroy is set
		// again between Show and Hide.
		if (creator.willDestroy)
		{
			creator.destroyUI();
		}
		
		// The creator object is deactivated along with its screen.
		gameObject.active = false;
	}
	public void EnableButtons() {
		if (MonoInstance<UI_GroupStage>.instance != null)
		MonoInstance<UI_GroupStage>.instance.EnableButtons();
	}
	public void DisableButtons() {
		if (MonoInstance<UI_GroupStage>.instance != null)
		MonoInstance<UI_GroupStage>.instance.DisableButtons();
	}
	public bool IsShowing() {
		if(MonoInstance<UI_GroupStage>.instance != null)
			return MonoInstance<UI_GroupStage>.instance.IsShowing();
		// A screen that was never created counts as not showing.
		return false;
	}
	#endregion
}
