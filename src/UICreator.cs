using UnityEngine;

/// <summary>
/// Makes a screen from its prefab under a parent, and destroys it again.
/// </summary>
public class UICreator
{
    public bool willDestroy;
    GameObject ui;

    public void createUI(Transform parent, string path)
    {
        ui = (GameObject)Object.Instantiate(Resources.Load(path));
        ui.transform.parent = parent;
    }

    public void destroyUI()
    {
        Object.Destroy(ui);
    }
}
