using UnityEngine;

/// <summary>
/// Rotates this object's transform from mouse movement, so it is meant to sit on the camera itself.
/// </summary>
public class CameraMove : MonoBehaviour
{
    public Transform cameraTransform;
    public float rotateSpeed;

    // Start is called before the first frame update
    void Start()
    {
      cameraTransform = gameObject.transform;
    }

    // Update is called once per frame
    void Update()
    {
      Vector3 nowAngle = cameraTransform.rotation.eulerAngles;
      float x = Input.GetAxis("Mouse X");
      // Negated so that moving the mouse up tilts the view up, because a positive X rotation
      // pitches down.
      float y = -Input.GetAxis("Mouse Y");
      Vector3 addAngle = new Vector3(y, x, 0) * rotateSpeed * Time.deltaTime;
      Vector3 newAngle = nowAngle + addAngle;
      // eulerAngles.x is reported as 0..360. Shifting values over 180 down by 360 makes it signed,
      // so 330 becomes -30 and the clamp keeps the pitch within ±90.
      newAngle.x = System.Math.Clamp(newAngle.x - (nowAngle.x > 180 ? 360 : 0), -90, 90);
      cameraTransform.rotation = Quaternion.Euler(newAngle);
    }
}
