/*
 * Drives a button carrying a Renderer, an Animation and SignIn through the messages the engine
 * would send: hover, two clicks, then cloud load, cloud save and an achievement submission. It
 * prints the animation and material state along the way.
 */
#:project ../src/Assembly-CSharp.csproj
// Plays the engine's and the plugin's part.
using System.Text;
using UnityEngine;

GameObject button = new GameObject();
Renderer renderer = button.AddComponent<Renderer>();
Animation animation = button.AddComponent<Animation>();
button.AddComponent<SignIn>().hiScoreMat = new Material();
button.SendMessage("Start");
button.SendMessage("OnMouseEnter");
Console.WriteLine("Playing: " + animation.isPlaying);
button.SendMessage("OnMouseExit");
Console.WriteLine("Playing: " + animation.isPlaying);
button.SendMessage("OnMouseUp");
Console.WriteLine("Hi-score shown: " + (renderer.material != null));
button.SendMessage("OnMouseUp");
// Needs one command-line argument. UTF-16 gives two bytes per character, so "Hi" yields 4 bytes
// and the result string becomes "success;3;4", in the form status;key;length.
byte[] data = Encoding.Unicode.GetBytes(args[0]);
NerdGPG.Instance().loadedData[3] = data;
string result = "success;3;" + data.Length;
button.SendMessage("OnGPGCloudLoadResult", result);
button.SendMessage("OnGPGCloudSaveResult", result);
button.SendMessage("OnSubmitAC", true);
