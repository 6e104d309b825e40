/// <summary>
/// Runs the 60 second classic round. countDown ticks once a second, writes the time into the
/// attached GUIText and plays a voice cue at 10. At 0 it starts endTime, which stops the targets,
/// submits the score, checks the high score, runs the transition and shows the end-game GUI. again
/// resets the clock and both flags and tells the targets to start again.
/// </summary>
[System.Serializable]
public class classicRank : UnityEngine.MonoBehaviour {
    public int time;
    public bool play;
    public bool voiceTime;
    public UnityEngine.AudioClip endTune;
    public UnityEngine.AudioClip countDownVoice;
    public ClassicHighScores HighScore;
    public countScore scoreGUI;

    public classicRank() {
        this.time = 60;
        this.play = true;
        this.voiceTime = true;
    }
    
    public virtual void Start(){
        this.InvokeRepeating("countDown",0,1);
    }

    public virtual void  countDown (){
        if (this.time > 0){
            this.time--;
        }
        // play makes the end sequence start once, because countDown keeps being invoked while time
        // stays at 0.
        if (this.time == 0 && this.play){
            this.play = false;
            this.StartCoroutine(this.endTime());
        }
        // voiceTime keeps the cue to one play per round.
        if (this.time == 10 && this.voiceTime){
            this.voiceTime = false;
            this.voiceCount();
        }
        this.guiText.text = (string.Empty + this.time);
    }

    public virtual void  again (){
        this.time = 60;
        this.play = true;
        this.voiceTime = true;
        UnityEngine.GameObject[] gos = null;
        gos = UnityEngine.GameObject.FindGameObjectsWithTag("targ");
        for (int i = 0; i < gos.Length; i++) {
            gos[i].SendMessage("gameStartCall");
        }
    }

    public virtual void  voiceCount (){
        this.audio.PlayOneShot(this.countDownVoice);
    }

    public virtual System.Collections.IEnumerator endTime(){
        UnityEngine.GameObject[] go;
        go = UnityEngine.GameObject.FindGameObjectsWithTag("targ");
        for (int i = 0; i < go.Length; i++) {
            go[i].SendMessage("gameOverCall");
        }
        this.scoreGUI.sendScore();
        this.HighScore.StartCoroutine(this.HighScore.isHigher());
        UnityEngine.GameObject[] gos;
        gos = UnityEngine.GameObject.FindGameObjectsWithTag("transition");
        for (int i = 0; i < gos.Length; i++) {
            gos[i].SendMessage("endLevelTrans");
        }
        // The waits give the transition one second before the end tune, then one more before the
        // end-game GUI appears.
        yield return new UnityEngine.WaitForSeconds(1);
        this.audio.PlayOneShot(this.endTune);
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.GameObject[] gos2;
        gos2 = UnityEngine.GameObject.FindGameObjectsWithTag("endGameGui");
        for (int i = 0; i < gos2.Length; i++) {
            gos2[i].SendMessage("show");
        }
    }

    public virtual void Update(){
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)){
            // Escape jumps to the end: the next tick sees 0 and starts endTime.
            this.time = 0;
        }
    }

}
