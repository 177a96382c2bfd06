/*
 * Plays screen fades through a persistent Animator by setting named triggers. Other code can react
 * to the end of a fade through the static onFadeEnded event, which InformFadeEnd raises.
 */
using UnityEngine;

public class FadeManager : MonoBehaviour
{
    private Animator _anim;

    public delegate void OnFadeEndedHandler();
    public static event OnFadeEndedHandler onFadeEnded;

    private static FadeManager _instance;
    public static FadeManager Instance { get { return _instance; } }

    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
        }

        _anim = this.GetComponent<Animator>();
        DontDestroyOnLoad(this.gameObject);

    }

    public void InformFadeEnd()
    {
        // Skips raising the event when nothing is subscribed.
        if(onFadeEnded != null)
        {
            onFadeEnded();
        }
    }

    public void StartFadeInAnimation()
    {
        _anim.SetTrigger("fade in");
    }

    public void StartFadeOutAnimation()
    {
        _anim.SetTrigger("fade out");
    }

    /// <summary>
    /// Sets a trigger separate from "fade out"; FinalSceneScript calls this one when its scene
    /// starts.
    /// </summary>
    public void StartFadeOutAnimationNoArgs()
    {
        _anim.SetTrigger("fade out2");
    }

    public void ResetTriggers()
    {
        // Clears all three fade triggers so one that is set but not yet consumed doesn't start a
        // fade later.
        _anim.ResetTrigger("fade out2");
        _anim.ResetTrigger("fade out");
        _anim.ResetTrigger("fade in");
    }

}
