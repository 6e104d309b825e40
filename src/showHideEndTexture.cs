/// <summary>
/// Enables or disables the attached GUITexture in response to the show and hide messages.
/// </summary>
[System.Serializable]
public class showHideEndTexture : UnityEngine.MonoBehaviour {
    public virtual void show(){
        this.guiTexture.enabled = true;
    }

    public virtual void hide(){
        this.guiTexture.enabled = false;
    }

}
