using UnityEngine;

// The mission board: holds MissionsManager's mission texts, bulbs and splash art. The player shows it.
public class MissionMenu : MonoBehaviour
{
    public delegate void OnMissionsMenuClosedHandler();
    public static event OnMissionsMenuClosedHandler onMissionsMenuClosed;

    private void Update()
    {
        // GO BACK TO PREVIOUS MENU
        if (Input.GetKeyDown(KeyCode.Q))
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);

            onMissionsMenuClosed?.Invoke();

            this.gameObject.SetActive(false);
        }
    }
}
