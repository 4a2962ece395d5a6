/*
 * Moves this object along its local X and Y axes by the first touch's drag delta, scaled by frame
 * time, while that touch is moving.
 */
using System;
using UnityEngine;

[Serializable]
public class IFpressCube : MonoBehaviour
{
   public object speed;

   virtual public void Update()
    {
        if(Input.touchCount > 0)
        if (Input.touches[0].phase == TouchPhase.Moved)
        {
        float moveX = Input.touches[0].deltaPosition.x * Time.deltaTime;
        float moveY = Input.touches[0].deltaPosition.y * Time.deltaTime;
 

        transform.Translate(new Vector3(moveX, moveY, 0));
        }

     }
	virtual public void Main() {}
}
