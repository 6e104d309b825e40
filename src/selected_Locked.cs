/// <summary>
/// A click returns to Menu_1 after the buttons' outAni and the menuTrans transition. Setting
/// timeScale to 0.7 in the same frame stretches the half-second wait to about 0.71 real seconds.
/// </summary>
[System.Serializable]
public class selected_Locked : UnityEngine.MonoBehaviour {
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
        UnityEngine.Application.LoadLevel("Menu_1");
    }

}
