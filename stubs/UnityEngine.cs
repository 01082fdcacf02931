// A plain stand-in for the Unity engine, with only what src/ calls; the example and tests set its statics.
using N = System.Numerics;

namespace UnityEngine;

public class MonoBehaviour { public Transform transform { get; } = new(); }

public class Camera : MonoBehaviour { public static Camera main { get; } = new(); }

public enum Space { World }

public class Transform {
    public Vector3 position;
    /// <summary>
    /// Unlike Unity, where localPosition is relative to a parent, this stub has no parents and
    /// treats it as position.
    /// </summary>
    public Vector3 localPosition { get => position; set => position = value; }
    public Quaternion rotation { get; set => field = N.Quaternion.Normalize(value); } = N.Quaternion.Identity;
    public Vector3 forward => N.Vector3.Transform(N.Vector3.UnitZ, rotation);
    public Vector3 up => N.Vector3.Transform(N.Vector3.UnitY, rotation);

    public void Rotate(Vector3 eulers, Space relativeTo) {
        N.Vector3 radians = eulers * (MathF.PI / 180);
        rotation = N.Quaternion.CreateFromYawPitchRoll(radians.Y, radians.X, radians.Z) * rotation;
    }
}

public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 zero => new();
    public static Vector3 up => new(0, 1, 0);
    public static float Dot(Vector3 a, Vector3 b) => N.Vector3.Dot(a, b);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => N.Vector3.Lerp(a, b, t);
    public static Vector3 operator -(Vector3 a, Vector3 b) => (N.Vector3)a - (N.Vector3)b;
    public static Vector3 operator -(Vector3 a) => -(N.Vector3)a;
    public static Vector3 operator *(Vector3 a, float d) => (N.Vector3)a * d;
    public static Vector3 operator *(float d, Vector3 a) => a * d;
    public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
}

public struct Vector2 { public float x, y; }

public struct Quaternion {
    private N.Quaternion value;
    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => N.Quaternion.Slerp(a, b, t);
    public static Quaternion LookRotation(Vector3 forward, Vector3 upwards) => N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(default, -forward, upwards));
    public static implicit operator N.Quaternion(Quaternion q) => q.value;
    public static implicit operator Quaternion(N.Quaternion value) => new() { value = value };
}

public static class Time { public static float deltaTime; }

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public struct Touch { public TouchPhase phase; public Vector2 deltaPosition; }

public static class Input {
    public static Touch[] touches = [];
    public static bool mouseButton0;
    public static Dictionary<string, float> axes = new();
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
    /// <summary>
    /// Only button 0 can ever read as pressed in this stub, unlike Unity, where buttons 1 and 2
    /// also report.
    /// </summary>
    public static bool GetMouseButton(int button) => button == 0 && mouseButton0;
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public struct RaycastHit { public float distance; public Vector3 normal; }

public static class Physics {
    public static Vector3 groundPoint, groundNormal = Vector3.up;

    /// <summary>
    /// Unlike Unity, which casts against scene colliders, this stub intersects one infinite plane
    /// through groundPoint with normal groundNormal and reports a hit only between 0 and
    /// maxDistance along direction.
    /// </summary>
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
        var distance = Vector3.Dot(groundPoint - origin, groundNormal) / Vector3.Dot(direction, groundNormal);
        hitInfo = new RaycastHit { distance = distance, normal = groundNormal };
        return distance >= 0 && distance <= maxDistance;
    }
}
