/// <summary>
/// Fades a music source that survives scene loads; fadeOutTime and fadeInTime only set flags, and
/// FixedUpdate moves vol by 0.01 per physics step toward 1 or 0.
/// </summary>
[System.Serializable]
public class MusicMan : UnityEngine.MonoBehaviour {
    public bool fadeIn;
    public bool fadeOut;
    public float vol;
    
    public virtual void Start(){
        // Keeping the object across loads lets a fade started in one scene finish in the next.
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
        this.vol = 0;
        this.fadeIn = true;
    }

    public virtual void  fadeOutTime (){
        this.fadeOut = true;
        this.fadeIn = false;
    }

    public virtual void  fadeInTime (){
        this.fadeIn = true;
    }

    public virtual void FixedUpdate(){
        this.audio.volume = this.vol;
        // If both flags are set while vol is below 1, this branch clears fadeOut first, so fading
        // in wins.
        if (this.fadeIn && !(this.vol >= 1)){
            this.fadeOut = false;
            this.vol += 0.01f;
        }
        if (this.fadeOut && !(this.vol <= 0)){
            this.fadeIn = false;
            this.vol -= 0.01f;
        }
    }

}
