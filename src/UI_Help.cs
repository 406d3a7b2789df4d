/*
 * Runs the help screen. Show switches between the TV and phone layouts using
 * AndroidUnityInteract.IsTVModeGame. While buttons are enabled, Update drives joystick input in TV
 * mode and polls the help button or Escape, which hides help and shows the pause screen.
 */
using UnityEngine;

public class UI_Help : MonoInstance<UI_Help>,UIBase
{
	/* bt zone */
	public MyButton bt_Help;
	/* bt zone end*/
	
	public UI_Help_IJC uiHelpIJC;
	public GameObject objectPhone;
	public GameObject objectTV;

	/// <summary>
	/// Gates all of Update: DisableButtons clears it, so joystick input, clicks and Escape are all
	/// ignored until EnableButtons runs.
	/// </summary>
	private bool bt_Enable = true;
	
	public void Show(UI_Help_Creator _uiParent) {
		
		gameObject.SetActiveRecursively(true);
			if(AndroidUnityInteract.IsTVModeGame)
			{
				uiHelpIJC.CreateButtonRelative();
				objectPhone.SetActiveRecursively(false);
				objectTV.SetActiveRecursively(true);
			}
			else
			{
				uiHelpIJC.SetGameobjectActive(false);
				objectPhone.SetActiveRecursively(true);
				objectTV.SetActiveRecursively(false);
			}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(!bt_Enable)
			return;
		
		if(AndroidUnityInteract.IsTVModeGame)
		{
			uiHelpIJC.MyUpdate();
		}
	
		// isClick is reset before the messages are sent so one click is handled only once; help is
		// hidden before pause is shown.
		if(bt_Help.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			bt_Help.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Help,UI_Manage_Message.UMM_NULL);
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL,UI_Manage_Message.UMM_Show_GamePause);
		}
		
	}
	
	public void Hide() {
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons() {
		bt_Enable = true;
		bt_Help.buttonState = ButtonState.Normal;
	}
	public void DisableButtons() {
		bt_Enable = false;
		bt_Help.buttonState = ButtonState.Disable;
	}
	public bool IsShowing() {
		return gameObject.active;
	}
}
