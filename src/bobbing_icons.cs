/// <summary>
/// Slows time to half speed for 0.5 scaled seconds, about one real second, then sets timeScale to
/// 0.7 and plays idle.
/// </summary>
[System.Serializable]
public class bobbing_icons : UnityEngine.MonoBehaviour {
    public virtual System.Collections.IEnumerator Start(){
        UnityEngine.Time.timeScale = 0.5f;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        UnityEngine.Time.timeScale = 0.7f;
        this.animation.Play("idle");
    }

}
