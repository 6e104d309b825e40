using UnityEngine;

/// <summary>
/// Eases the camera toward target on x and y only, so z (camera depth) stays as set in the scene.
/// target must be assigned before the first Update.
/// </summary>
[System.Serializable]
public class SmoothFollow2D : MonoBehaviour
{
    public Transform target;  //the player we want to follow
    public float smoothTime = 0.3F;  //the lower this is the closer the camera is to the player
    Transform thisTransform;  //local reference to the camera position
    /// <summary>
    /// SmoothDamp reads and writes each component every call, so it must persist between frames;
    /// resetting it would restart the easing from rest.
    /// </summary>
    Vector2 velocity;  //this value doesn't affect the script but is required by the smooth damp function

    public virtual void Start()
    {
        thisTransform = transform;  //storing this in the start function removes the need to constantly search back the component to find the transform
    }

    // Update is called once per frame
    public virtual void Update()
    {
        //this part says that all the constantly changing transforms for X (horizontal) and Y (vertical) should be stored in floats
        //the SmoothDamp function calculates the position relative to the target based on values for:
        //the start position of the x axis, the target position of the x axis, a reference velocity to calculate the speed of change,
        //finally an approximate time for how long it should take the x and y axis to get to target position

        float tempX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
        //we now store this temp value in a vector 3 (it can't be stored in a Vector 2), the blank axis is used to store the z position
        //however we need this so as not to change it (so the camera doesn't become one dimensional)
        Vector3 tempXYZ = thisTransform.position;
        tempXYZ.x = tempX;
        //finally we store this new vector 3 back in the original transform
        thisTransform.position = tempXYZ;
        //since we can't put two of the same variable names in a single function we have to repeat this
        //and change the names to tempY and tempXYZY

        float tempY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
        // Re-read after the x write. Only y changes here, so the two axes ease independently.
        Vector3 tempXYZY = thisTransform.position;
        tempXYZY.y = tempY;
        thisTransform.position = tempXYZY;
    }
}
