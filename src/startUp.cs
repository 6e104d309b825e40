/// <summary>
/// After three scaled seconds, tells every transition-tagged object to run sceneTrans, then loads
/// Menu_1 two seconds later, so the scene lasts about five seconds at normal speed.
/// </summary>
[System.Serializable]
public class startUp : UnityEngine.MonoBehaviour {
    public virtual System.Collections.IEnumerator Start(){
        yield return new UnityEngine.WaitForSeconds(3);
        UnityEngine.GameObject[] go;
        go = UnityEngine.GameObject.FindGameObjectsWithTag("transition");
        for (int i = 0; i < go.Length; i++) {
            go[i].SendMessage("sceneTrans");
        }
        yield return new UnityEngine.WaitForSeconds(2);
        UnityEngine.Application.LoadLevel("Menu_1");
    }

}
