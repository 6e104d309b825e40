/// <summary>
/// Destroys its own game object wait seconds after start. wait defaults to 1 and can be set on each
/// instance.
/// </summary>
[System.Serializable]
public class killTimer : UnityEngine.MonoBehaviour {
    public int wait;
    public killTimer() {
        this.wait = 1;
    }
    
    public virtual System.Collections.IEnumerator Start(){
        yield return new UnityEngine.WaitForSeconds(this.wait);
        UnityEngine.Object.Destroy(this.gameObject);
    }

}
