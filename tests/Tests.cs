/*
 * xUnit tests drive AlignAI and Rotate frame by frame on the stubbed engine, checking the height
 * and tilt a unit settles to and how the spinner turns from mouse and touch input.
 */
using UnityEngine;
using Xunit;

public class Tests {
    /// <summary>
    /// xUnit builds a new instance for each test, so this resets the shared statics before every
    /// test, including touches, which one test fills.
    /// </summary>
    public Tests() {
        Time.deltaTime = 1 / 60f;
        Physics.groundNormal = new Vector3(0, 0.8f, -0.6f);
        Input.touches = [];
        Input.axes["Mouse X"] = 1;
    }

    [Theory]
    [InlineData(3)]
    [InlineData(1)]
    [InlineData(0.05f)]
    [InlineData(6)]
    public void AlignAISettlesOnTheSlope(float height) {
        var unit = new AlignAI();
        unit.transform.position = new Vector3(0, height, 0);
        for (var frame = 0; frame < 300; frame++) {
            unit.Update();
            unit.LateUpdate();
            Assert.Equal(height < 5 ? 0.1f : height, unit.transform.position.y, 4);
        }
        // -0.6 is the z of groundNormal, so a unit starting below 5 must end with its up along the
        // slope, while one at 6 stays upright.
        Assert.Equal(height < 5 ? -0.6f : 0, unit.transform.up.z, 3);
    }

    [Fact]
    public void RotateTurnsWithTheMouseAndCoasts() {
        var spinner = new Rotate();
        spinner.OnMouseDown();
        Input.mouseButton0 = true;
        spinner.Update();
        var dragged = spinner.transform.forward.x;
        Input.mouseButton0 = false;
        spinner.Update();
        var coasted = spinner.transform.forward.x - dragged;
        // forward.x starts at 0, so coasting must keep it falling after release, by less than half
        // the dragged step.
        Assert.True(dragged / 2 < coasted && coasted < 0);
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(2, false)]
    public void RotateSpinsWithOneFingerOnly(int fingers, bool spins) {
        var spinner = new Rotate();
        spinner.OnMouseDown();
        Input.mouseButton0 = fingers > 1;
        Input.touches = new Touch[fingers];
        Input.touches[0] = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 { x = 1 } };
        spinner.Update();
        Assert.Equal(spins, spinner.transform.forward.x != 0);
    }
}
