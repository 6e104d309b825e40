/// <summary>
/// Receives outAni, as sent to buttons-tagged objects, and plays the out animation.
/// </summary>
[System.Serializable]
public class everbodyOut : UnityEngine.MonoBehaviour {
    public virtual void  outAni (){
        this.animation.Play("out");
    }

}
