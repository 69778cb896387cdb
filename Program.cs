// The example: the engine's part, 60 frames after each typed line.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Reads console lines as menu commands or a tilt value, runs 60 frames per line, and prints the
// car's two texts and x position, or Menu when no car exists; Frame loads any pending scene,
// advances time, then feeds the car Update, due invokes and collisions.
var button = new Button ();
CarScript car = null;
while (Application.isPlaying && Console.ReadLine () is string line)
{
	if (line is "StartGame" or "Pause" or "Quit")
		button.SendMessage (line);
	else if (float.TryParse (line, out float tilt))
		Input.acceleration = new (tilt, 0, 0);
	for (int i = 0; i < 60; i++)
		Frame ();
	Console.WriteLine (car == null ? "Menu" : $"{car.text.text} {car.text2.text} x {car.transform.position.x:0.0}");
}

void Frame()
{
	if (SceneManager.next is int scene)
	{
		SceneManager.active = scene;
		SceneManager.next = null;
		MonoBehaviour.spawned.Clear ();
		car = null;
		if (scene == 1)
		{
			car = new CarScript { road = new (), enemy = new () { tag = "Enemy" }, boom = new (), text = new (), text2 = new () };
			car.components.Add (new SpriteRenderer ());
			Camera.main = new ();
			car.SendMessage ("Start");
		}
	}
	// At timeScale 1 each typed line advances time by one second; at 0 time stops, so invokes
	// stall.
	Time.time += Time.deltaTime = Time.timeScale / 60;
	if (car == null)
		return;
	car.SendMessage ("Update");
	car.invokes?.Invoke ();
	var (x, y, _) = car.transform.position;
	foreach (var it in MonoBehaviour.spawned)
		if (Math.Abs (it.transform.position.x - x) < 0.6f && Math.Abs (it.transform.position.y - y) < 1)
			car.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = it });
}
