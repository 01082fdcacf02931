/*
 * Spins the object about the camera's up axis while a single touch or mouse drag is held, then
 * lets it coast and slow down after release. Dragging starts from a click on the object or a
 * moving touch, and frame deltas are smoothed into avgSpeed. On release, that average becomes the
 * spin speed, which then decays toward zero.
 */
using UnityEngine;
using TouchPhase = UnityEngine.TouchPhase;

[System.Serializable]
public partial class Rotate : MonoBehaviour {
    public float rotationSpeed, lerpSpeed;
    public Vector3 targetSpeedX;
    private Vector3 speed, avgSpeed;
    private bool dragging;
    public Rotate() {
        rotationSpeed = 2;
        lerpSpeed = 1;
        speed = new Vector3();
        avgSpeed = new Vector3();
        targetSpeedX = new Vector3();
    }

    public virtual void OnMouseDown() => dragging = true;		
    public virtual void Update() {
        // The default touch makes the check below false when there is no touch.
        Touch touch = new Touch();
        if (Input.touchCount == 1) {
            touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Moved) OnMouseDown();
            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) dragging = false;
        }
        // A second finger cancels the drag.
        if (Input.touchCount > 1) dragging = false;
        if (touch.phase == TouchPhase.Moved && dragging) {
            speed = new Vector3(touch.deltaPosition.x, touch.deltaPosition.y, 0);
            avgSpeed = Vector3.Lerp(avgSpeed, speed, Time.deltaTime * 5);
        }

        if (Input.GetMouseButton(0) && dragging) {
            speed = new Vector3(-Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"), 0);
            avgSpeed = Vector3.Lerp(avgSpeed, speed, Time.deltaTime * 5);
        }
        else {
            if (dragging) {
                // Taking the smoothed average keeps the spin going after release.
                speed = avgSpeed;
                dragging = false;
            }

            // With lerpSpeed 1 at 0.02 seconds per frame, speed loses 2% each frame.
            var t = Time.deltaTime * lerpSpeed;
            speed = Vector3.Lerp(speed, Vector3.zero, t);
        }
        // Only speed.x is used: 3 times rotationSpeed 2 turns 6 degrees this frame.
        this.transform.Rotate(Camera.main.transform.up * (speed.x*rotationSpeed), Space.World);
    }
}
