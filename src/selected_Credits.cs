/// <summary>
/// A click leaves for Menu_Credits: buttons get outAni, transitions get menuTrans and loadLevel
/// starts. timeScale is then set to 0.7, so the 0.5 second wait lasts about 0.71 real seconds.
/// </summary>
[System.Serializable]
public class selected_Credits : UnityEngine.MonoBehaviour {
    public virtual void OnMouseDown(){
        this.SendNewMessage();
        this.StartCoroutine(this.loadLevel());
        UnityEngine.Time.timeScale = 0.7f;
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
            go[i].SendMessage("menuTrans");
        }
    }

    public virtual System.Collections.IEnumerator loadLevel(){
        yield return new UnityEngine.WaitForSeconds(0.5f);
        UnityEngine.Application.LoadLevel("Menu_Credits");
    }

}
