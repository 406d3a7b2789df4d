/*
 * Shows the team sheet through a prefab made on first use. Show makes UI_GameStart under this
 * object the first time and fills it. Hide hides the sheet and destroys the prefab only when
 * willDestroy was set after the last Show. The button calls and IsShowing go to the sheet while
 * one exists.
 */
using UnityEngine;

public class UI_GameStart_Creator : MonoInstance<UI_GameStart_Creator>, UIBase
{
    public UICreator creator = new UICreator();
    public void Show()
    {
        gameObject.active = true;
        // Cleared on each Show, so a Hide destroys the prefab only if willDestroy is set true in
        // between.
        creator.willDestroy = false;
        if (MonoInstance<UI_GameStart>.instance == null)
        {
            creator.createUI(transform, "UIPrefab/UI_GameStart");
        }

        MonoInstance<UI_GameStart>.instance.Show(this);
    }

    public void Hide()
    {
        if (MonoInstance<UI_GameStart>.instance != null)
        {
            MonoInstance<UI_GameStart>.instance.Hide();
        }
        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = false;
    }

    public void EnableButtons()
    {
        if (MonoInstance<UI_GameStart>.instance != null)
        {
            MonoInstance<UI_GameStart>.instance.EnableButtons();
        }
    }
    public void DisableButtons()
    {
        if (MonoInstance<UI_GameStart>.instance != null)
        {
            MonoInstance<UI_GameStart>.instance.DisableButtons();
        }
    }
    public bool IsShowing()
    {
        if (MonoInstance<UI_GameStart>.instance != null)
        {
            return MonoInstance<UI_GameStart>.instance.IsShowing();
        }
        return false;
    }
}
