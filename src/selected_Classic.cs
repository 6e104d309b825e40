/// <summary>
/// A click starts a classic round. Music-tagged objects get fadeOutTime, buttons get outAni and
/// transitions get sceneTrans, and GameClassic loads after two scaled seconds. At 0.01 per step, a
/// full fade from volume 1 takes about 100 physics steps.
/// </summary>
[System.Serializable]
public class selected_Classic : UnityEngine.MonoBehaviour {
    public virtual System.Collections.IEnumerator OnMouseDown(){
        UnityEngine.GameObject[] gos;
        gos = UnityEngine.GameObject.FindGameObjectsWithTag("music");
        for (int i = 0; i < gos.Length; i++) {
            gos[i].SendMessage("fadeOutTime");
        }
        this.SendNewMessage();
        yield return new UnityEngine.WaitForSeconds(2);
        this.loadLevel();
    }

    public virtual void  SendNewMessage (){
        UnityEngine.GameObject[] gos = null;
        gos = UnityEngine.GameObject.FindGameObjectsWithTag("buttons");
        for (int i = 0; i < gos.Length; i++) {
            gos[i].SendMessage("outAni");
        }
        UnityEngine.GameObject[] go = null;
        go = UnityEngine.GameObject.FindGameObjectsWithTag("transition");
        for (int i = 0; i < go.Length; i++) {
            go[i].SendMessage("sceneTrans");
        }
    }

    public virtual void  loadLevel (){
        UnityEngine.Application.LoadLevel("GameClassic");
    }

}
