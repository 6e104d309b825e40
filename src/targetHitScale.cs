/// <summary>
/// hitScale gives a short pop. It grows localScale by 0.02 and then 0.01 on each axis, then shrinks
/// it by the same amounts in reverse. A scale of 1 goes 1.02, 1.03, 1.02, then back to 1, over
/// about 0.1 scaled seconds.
/// </summary>
[System.Serializable]
public class targetHitScale : UnityEngine.MonoBehaviour {
    public virtual System.Collections.IEnumerator hitScale(){
        yield return new UnityEngine.WaitForSeconds(0.02f);
        this.transform.localScale = (this.transform.localScale + new UnityEngine.Vector3(0.02f, 0.02f, 0.02f));
        yield return new UnityEngine.WaitForSeconds(0.03f);
        this.transform.localScale = (this.transform.localScale + new UnityEngine.Vector3(0.01f, 0.01f, 0.01f));
        yield return new UnityEngine.WaitForSeconds(0.03f);
        this.transform.localScale = (this.transform.localScale - new UnityEngine.Vector3(0.01f, 0.01f, 0.01f));
        yield return new UnityEngine.WaitForSeconds(0.02f);
        this.transform.localScale = (this.transform.localScale - new UnityEngine.Vector3(0.02f, 0.02f, 0.02f));
    }

}
