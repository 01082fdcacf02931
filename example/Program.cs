/*
 * Runs 180 frames at 60 fps of a unit above a tilted ground and a spinner dragged by the mouse for
 * the first 30, printing height, up.z and heading every 30 frames.
 */
using UnityEngine;

Time.deltaTime = 1 / 60f;
Physics.groundNormal = new Vector3(0, 0.8f, -0.6f);
var unit = new AlignAI();
unit.transform.position = new Vector3(0, 3, 0);
var spinner = new Rotate();
spinner.OnMouseDown();
Input.axes["Mouse X"] = 1;
for (var frame = 1; frame <= 180; frame++) {
    Input.mouseButton0 = frame <= 30;
    unit.Update();
    spinner.Update();
    unit.LateUpdate();
    var forward = spinner.transform.forward;
    if (frame % 30 == 0) Console.WriteLine($"{frame}: height {unit.transform.position.y:F2}, up.z {unit.transform.up.z:F3}, heading {MathF.Atan2(forward.x, forward.z):F3}");
}
