/// <summary>
/// Pressing Escape leaves for the Menu_1 scene: Update watches for the key, SendNewMessage sends
/// outAni to every object tagged buttons and menuTrans to every object tagged transition, and
/// loadLevel loads the scene after a short wait.
/// </summary>
[System.Serializable]
public class BackToMenu : UnityEngine.MonoBehaviour {
    public virtual void Update(){
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)){
            this.SendNewMessage();
            this.StartCoroutine(this.loadLevel());
        }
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
        // The half second is scaled time, so it lasts longer in real time when timeScale is below
        // 1.
        yield return new UnityEngine.WaitForSeconds(0.5f);
        UnityEngine.Application.LoadLevel("Menu_1");
    }

}
