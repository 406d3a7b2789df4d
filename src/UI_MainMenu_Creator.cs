/*
 * Acts as the host of the main menu: it creates the UI_MainMenu prefab under its own transform the
 * first time the menu is shown, then passes Show, Hide and the button calls on to the menu's
 * static instance. Every call except Show checks that the instance exists, so calling them before
 * any Show does nothing and IsShowing returns false.
 */
using UnityEngine;

public class UI_MainMenu_Creator : MonoInstance<UI_MainMenu_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        // Show always clears this flag; Hide destroys the menu only if the flag has been set to
        // true somewhere between those calls.
        creator.willDestroy = false;

        if (MonoInstance<UI_MainMenu>.instance == null)
        {
            creator.createUI(transform, "UIPrefab/UI_MainMenu");
        }

        MonoInstance<UI_MainMenu>.instance.Show(this);
    }

    public void Hide()
    {
        if (MonoInstance<UI_MainMenu>.instance != null)
        {
            MonoInstance<UI_MainMenu>.instance.Hide();
        }

        if (creator.willDestroy)
        {
            creator.destroyUI();
        }

        // The creator object is deactivated along with the menu.
        gameObject.active = false;
    }

    public void EnableButtons()
    {
        if (MonoInstance<UI_MainMenu>.instance != null)
        {
            MonoInstance<UI_MainMenu>.instance.EnableButtons();
        }
    }

    public void DisableButtons()
    {
        if (MonoInstance<UI_MainMenu>.instance != null)
        {
            MonoInstance<UI_MainMenu>.instance.DisableButtons();
        }
    }

    public bool IsShowing()
    {
        if (MonoInstance<UI_MainMenu>.instance != null)
        {
            return MonoInstance<UI_MainMenu>.instance.IsShowing();
        }
        return false;
    }

    public void DisableLimitedBuyButton()
    {
        if (MonoInstance<UI_MainMenu>.instance != null)
        {
            MonoInstance<UI_MainMenu>.instance.ShowLimitedTimeBuy(false);
        }
    }
}
