/// <summary>
/// Drives one pop-up target. open and close play a sound and an animation and flip isOpen after 0.5
/// seconds. A collision with an open, unhit target rings the bell, scores through target.hitCount
/// and closes it. gameOver blocks opening and scoring until gameStartCall clears it.
/// </summary>
[System.Serializable]
public class leftTrigger : UnityEngine.MonoBehaviour {
    public bool isOpen;
    public bool isHit;
    public bool gameOver;
    public countScore target;
    public UnityEngine.AudioClip openUp;
    public UnityEngine.AudioClip closeDown;
    public UnityEngine.AudioClip bell;
    
    public virtual void  gameOverCall (){
        this.gameOver = true;
        this.StartCoroutine(this.close());
    }

    public virtual void  gameStartCall (){
        this.gameOver = false;
    }

    public virtual System.Collections.IEnumerator open(){
        if (this.gameOver == false && this.isOpen == false){
            this.audio.PlayOneShot(this.openUp);
            this.isHit = false;
            this.animation.Play("open");
            // isOpen turns true only after this wait, so hits in the first half second do not
            // count, and a second open in that window replays the animation.
            yield return new UnityEngine.WaitForSeconds(0.5f);
            this.isOpen = true;
        }
    }

    public virtual System.Collections.IEnumerator close(){
        if (this.isOpen == true){
            this.audio.PlayOneShot(this.closeDown);
            this.animation.Play("close");
            yield return new UnityEngine.WaitForSeconds(0.5f);
            this.isOpen = false;
        }
    }

    public virtual System.Collections.IEnumerator OnCollisionEnter(){
        if (this.gameOver == false && this.isHit == false && this.isOpen == true){
            this.audio.PlayOneShot(this.bell);
            this.audio.PlayOneShot(this.closeDown);
            // isHit stops a second collision from scoring before isOpen clears; open resets it.
            this.isHit = true;
            this.target.hitCount();
            this.animation.Play("close");
            yield return new UnityEngine.WaitForSeconds(0.5f);
            this.isOpen = false;
        }
    }

}
