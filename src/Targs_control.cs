/// <summary>
/// Every three seconds picks a random set of the child targets targ_left, targ_mid and targ_right.
/// It starts open on each chosen child and close on the rest. The three flags hold the last choice,
/// so a roll that matches no case replays the previous set.
/// </summary>
[System.Serializable]
public class Targs_control : UnityEngine.MonoBehaviour {
    public bool trigLeft;
    public bool trigMid;
    public bool trigRight;
    public int chance;
    
    public virtual void Start(){
        // The first pick runs at once, then every 3 seconds of scaled time.
        this.InvokeRepeating("newRandom",0,3);
    }

    public virtual void  newRandom (){
        // The int overload of Range excludes 8, so whichCombo is 0 to 7. Rolls 1 to 3 raise one
        // target, 4 to 6 raise two and 7 raises all three. A roll of 0 sets no flag. For example,
        // a roll of 5 sets mid and right, so left gets close.
        int whichCombo = UnityEngine.Random.Range(0,8);
        if (whichCombo == 1){
            this.trigLeft = true;
            this.trigMid = false;
            this.trigRight = false;
        }
        if (whichCombo == 2){
            this.trigLeft = false;
            this.trigMid = true;
            this.trigRight = false;
        }
        if (whichCombo == 3){
            this.trigLeft = false;
            this.trigMid = false;
            this.trigRight = true;
        }
        if (whichCombo == 4){
            this.trigLeft = true;
            this.trigMid = true;
            this.trigRight = false;
        }
        if (whichCombo == 5){
            this.trigLeft = false;
            this.trigMid = true;
            this.trigRight = true;
        }
        if (whichCombo == 6){
            this.trigLeft = true;
            this.trigMid = false;
            this.trigRight = true;
        }
        if (whichCombo == 7){
            this.trigLeft = true;
            this.trigMid = true;
            this.trigRight = true;
        }
        // Each child is found by name on every call, and its coroutine runs on that child's own
        // component. leftTrigger.open does nothing when the target is already open or the game is
        // over, so choosing a standing target again has no effect.
        if (this.trigLeft == true){
            ((leftTrigger)this.transform.Find("targ_left").GetComponent(typeof(leftTrigger))).StartCoroutine(((leftTrigger)this.transform.Find("targ_left").GetComponent(typeof(leftTrigger))).open());
        }
        if (this.trigMid == true){
            ((midTrigger)this.transform.Find("targ_mid").GetComponent(typeof(midTrigger))).StartCoroutine(((midTrigger)this.transform.Find("targ_mid").GetComponent(typeof(midTrigger))).open());
        }
        if (this.trigRight == true){
            ((rightTrigger)this.transform.Find("targ_right").GetComponent(typeof(rightTrigger))).StartCoroutine(((rightTrigger)this.transform.Find("targ_right").GetComponent(typeof(rightTrigger))).open());
        }
        if (!this.trigLeft){
            ((leftTrigger)this.transform.Find("targ_left").GetComponent(typeof(leftTrigger))).StartCoroutine(((leftTrigger)this.transform.Find("targ_left").GetComponent(typeof(leftTrigger))).close());
        }
        if (!this.trigMid){
            ((midTrigger)this.transform.Find("targ_mid").GetComponent(typeof(midTrigger))).StartCoroutine(((midTrigger)this.transform.Find("targ_mid").GetComponent(typeof(midTrigger))).close());
        }
        if (!this.trigRight){
            ((rightTrigger)this.transform.Find("targ_right").GetComponent(typeof(rightTrigger))).StartCoroutine(((rightTrigger)this.transform.Find("targ_right").GetComponent(typeof(rightTrigger))).close());
        }
    }

}
