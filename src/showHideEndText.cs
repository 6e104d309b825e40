/// <summary>
/// Enables or disables the attached GUIText in response to the show and hide messages.
/// </summary>
[System.Serializable]
public class showHideEndText : UnityEngine.MonoBehaviour {
    public virtual void show(){
        this.guiText.enabled = true;
    }

    public virtual void hide(){
        this.guiText.enabled = false;
    }

}
