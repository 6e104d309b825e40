/// <summary>
/// A click quits: music-tagged objects fade out, buttons play outAni and transitions sceneTrans.
/// After two scaled seconds loadLevel calls Application.Quit, which closes a built player and is
/// ignored in the editor.
/// </summary>
[System.Serializable]
public class selected_exit : UnityEngine.MonoBehaviour {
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
        UnityEngine.Application.Quit();
    }

}
