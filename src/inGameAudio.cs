/// <summary>
/// Fades the attached audio source from 0 up by 0.01 per physics step after start, and down the
/// same way after fadeOutTime. Unlike MusicMan, it is not kept across loads and has no fadeInTime.
/// </summary>
[System.Serializable]
public class inGameAudio : UnityEngine.MonoBehaviour {
    public bool fadeIn;
    public bool fadeOut;
    public float vol;
    
    public virtual void Start(){
        this.vol = 0;
        this.fadeIn = true;
    }

    public virtual void  fadeOutTime (){
        this.fadeOut = true;
        this.fadeIn = false;
    }

    public virtual void FixedUpdate(){
        this.audio.volume = this.vol;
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
