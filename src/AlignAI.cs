using UnityEngine;

[System.Serializable]
public partial class AlignAI : MonoBehaviour {
    public float speed;
    private Vector3 fwd;
    private Quaternion targetRotation;

    public AlignAI() => speed = 0.5f;

    public virtual void Update() => this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * 2.0f);

    public virtual void LateUpdate() {
        fwd = this.transform.forward;
        // Only ground within 5 units below is used. When nothing is hit, the position and the
        // target tilt keep their last values.
        if (Physics.Raycast(this.transform.position, -Vector3.up, out var hit, 5)) {
            if (hit.distance >= 1) {
                var position = this.transform.localPosition;
                // This settles the object 0.1 above the hit point. For example, a hit at 3 moves
                // it down 2.9.
                position.y = position.y - (hit.distance - 0.1f);
                this.transform.localPosition = position;
            }
            else if (hit.distance < 1) {
                var position = this.transform.localPosition;
                position.y = position.y + (0.1f - hit.distance);
                this.transform.localPosition = position;
            }    

            //Raycast found anything so it is save to calculate the target Rotataion
            var projected = fwd - Vector3.Dot(fwd, hit.normal) * hit.normal;
            targetRotation =  Quaternion.LookRotation(projected, hit.normal);
        }       
    }
}
