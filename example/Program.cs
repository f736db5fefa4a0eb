// Plays the engine's part for the main menu: opens the scene, then takes each command-line word
// as one frame and prints what the menu shows after it.
using System;

MenuScene scene = new MenuScene();
scene.Open();
Console.WriteLine("open");
Console.WriteLine(scene.State());
foreach (string word in args)
{
    Console.WriteLine($"> {word}");
    scene.Frame(word);
    Console.WriteLine(scene.State());
}
