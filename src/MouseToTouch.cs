/// <summary>
/// Turns each new touch into a click: for every touch in its Began phase it casts a ray from the
/// camera on this object through the touch point and sends OnMouseDown to whatever the ray hits
/// first.
/// </summary>
[System.Serializable]
public class MouseToTouch : UnityEngine.MonoBehaviour {
    public virtual void Update(){
        UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();
        for (int i = 0; i < UnityEngine.Input.touchCount; i++) {
            if (UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Began){
                UnityEngine.Ray ray = this.camera.ScreenPointToRay(UnityEngine.Input.GetTouch(i).position);
                if (UnityEngine.Physics.Raycast(ray,out hit)) {
                    hit.transform.gameObject.SendMessage("OnMouseDown");
                }
            }
        }
    }

}
