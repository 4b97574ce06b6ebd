/*
 * xUnit tests build a new scene through Program, then check that Start confines and shows the
 * cursor, and that a released frame aims the weapon and shoot point, plays the sound once over two
 * frames and fires one bullet moving at speed 10 along its facing.
 */
using System;
using System.IO;
using PixelArtRotation;
using UnityEngine;
using Xunit;

public class ShootScriptTests
{
    [Fact]
    public void StartConfinesAndShowsCursor()
    {
        Program.Scene();
        Assert.Equal(CursorLockMode.Confined, Cursor.lockState);
        Assert.True(Cursor.visible);
    }

    [Theory]
    [InlineData(100, 100, 45, 45)]
    [InlineData(0, 100, 80, 50)]
    [InlineData(-100, -100, -80, 310)]
    public void AimsAndFiresOnReleaseTowardPointer(float x, float y, int angle, double facing)
    {
        var script = Program.Scene();
        var output = new StringWriter();
        Console.SetOut(output);
        var bullet = Program.Frame(script, x, y, true);
        Assert.Equal(angle, script.Weapon.GetComponent<PixelRotation>().Angle);
        // For -80 the shoot point reads (-80 + 360) % 360 = 280, since eulerAngles stays within 0
        // to 360.
        Assert.Equal((angle + 360) % 360, script.shootParent.eulerAngles.z, 3);
        Assert.Same(bullet, Program.Frame(script, x, y, false));
        Assert.Equal("sound: shoot", output.ToString().Trim());
        Assert.Equal(facing, bullet.transform.eulerAngles.z, 3);
        var velocity = bullet.GetComponent<Rigidbody2D>().velocity;
        Assert.Equal(10 * Math.Cos(facing * Math.PI / 180), velocity.x, 3);
        Assert.Equal(10 * Math.Sin(facing * Math.PI / 180), velocity.y, 3);
    }
}
