/*
 * Remembers the most recently enabled menu as instance, and closes a menu by deactivating its
 * GameObject.
 */
using UnityEngine;

public class AnimationManager : MonoBehaviour
{
    // The menu shown last.
    public static AnimationManager instance;

    void OnEnable()
    {
        instance = this;
    }

    public void CloseMenu()
    {
        gameObject.SetActive(false);
    }

    public void GoOnFailed()
    {
        CloseMenu();
    }
}
