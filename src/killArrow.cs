/// <summary>
/// Destroys its own game object five scaled seconds after it starts.
/// </summary>
[System.Serializable]
public class killArrow : UnityEngine.MonoBehaviour {
    public virtual System.Collections.IEnumerator Start(){
        yield return new UnityEngine.WaitForSeconds(5);
        UnityEngine.Object.Destroy(this.gameObject);
    }

}
