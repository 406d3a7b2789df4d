/*
 * Shows the pause screen through a prefab made on first use. Show makes UI_GamePause under this
 * object the first time and hands itself to it. Hide hides the screen, and destroys it only when
 * willDestroy was set after the last Show. The button calls and IsShowing go to the screen while
 * one exists.
 */
using UnityEngine;

public class UI_GamePause_Creator : MonoInstance<UI_GamePause_Creator>, UIBase
{
    public UICreator creator = new UICreator();
    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;
        // The prefab is made only once, and later Shows reuse the screen whose Awake set
        // MonoInstance's instance.
        if (MonoInstance<UI_GamePause>.instance == null)
        {
            creator.createUI(transform, "UIPrefab/UI_GamePause");
        }
        MonoInstance<UI_GamePause>.instance.Show(this);
    }

    public void Hide()
    {
        AndroidUnityInteract.hideFeatureView();
        if (MonoInstance<UI_GamePause>.instance != null)
        {
            MonoInstance<UI_GamePause>.instance.Hide();
        }
        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = false;
    }

    public void EnableButtons()
    {
        if (MonoInstance<UI_GamePause>.instance != null)
        {
            MonoInstance<UI_GamePause>.instance.EnableButtons();
        }
    }
    public void DisableButtons()
    {
        if (MonoInstance<UI_GamePause>.instance != null)
        {
            MonoInstance<UI_GamePause>.instance.DisableButtons();
        }
    }
    public bool IsShowing()
    {
        if (MonoInstance<UI_GamePause>.instance != null)
        {
            return MonoInstance<UI_GamePause>.instance.IsShowing();
        }
        return false;
    }
}
