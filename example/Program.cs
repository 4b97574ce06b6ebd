// Does Unity's part: builds the scene, then runs a frame, left button released, per pointer "x y".
using System;
using PixelArtRotation;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Builds the scene ShootScript needs: a main camera, a player with an AudioSource and the
    /// script, a weapon carrying PixelRotation, and a bullet prefab with a Rigidbody2D.
    /// </summary>
    public static ShootScript Scene()
    {
        Camera.main = new GameObject("Camera").AddComponent<Camera>();
        var player = new GameObject("Player");
        player.AddComponent<AudioSource>();
        var script = player.AddComponent<ShootScript>();
        script.Weapon = new GameObject("Weapon").AddComponent<PixelRotation>().gameObject.transform;
        script.MinAngle = -80;
        script.MaxAngle = 80;
        script.shootSound = new AudioClip { name = "shoot" };
        script.bullet = new GameObject("Bullet");
        script.bullet.AddComponent<Rigidbody2D>();
        script.shootParent = new GameObject("ShootParent").transform;
        script.shootSpawn = new GameObject("ShootSpawn").transform;
        // All fields are set first, then Awake and Start reach each of the player's components in
        // Unity's order.
        player.SendMessage("Awake");
        player.SendMessage("Start");
        return script;
    }

    // One frame; returns the newest bullet.
    public static GameObject Frame(ShootScript script, float x, float y, bool release)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.leftButtonUp = release;
        script.gameObject.SendMessage("Update");
        // Find gives the newest object of that name, so this is the latest bullet clone, or null
        // before any shot.
        return GameObject.Find("Bullet(Clone)");
    }

    static void Main(string[] args)
    {
        var script = Scene();
        Console.WriteLine($"cursor {Cursor.lockState}, visible {Cursor.visible}");
        // Arguments pair up as x y through args[i - 1] and args[i], so a lone trailing number is
        // dropped.
        for (int i = 1; i < args.Length; i += 2)
        {
            var bullet = Frame(script, float.Parse(args[i - 1]), float.Parse(args[i]), true);
            Console.WriteLine($"weapon {script.Angle}, shoot point {script.shootParent.eulerAngles.z:F0}, bullet {bullet.transform.eulerAngles.z:F0} {bullet.GetComponent<Rigidbody2D>().velocity}");
        }
    }
}
