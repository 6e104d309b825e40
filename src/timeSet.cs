/// <summary>
/// Sets timeScale back to 1 on start, since menu clicks and bobbing_icons leave it at 0.7.
/// </summary>
[System.Serializable]
public class timeSet : UnityEngine.MonoBehaviour {
    public virtual void Start(){
        UnityEngine.Time.timeScale = 1;
    }

}
