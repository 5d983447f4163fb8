// The start: does Unity's part for the scripts in src/. It builds "the park" in code with every
// script attached, plays the player's part while the frames run for 200 game seconds, and prints
// what a player would see and hear.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Audio;

// Creates the object, which the GameObject constructor adds to the running scene. An object made
// with active false is skipped by every frame, so its scripts get no Start, Update or trigger
// calls until something activates it.
GameObject Make(string name, float x = 0, float y = 0, float z = 0, bool active = true)
{
    GameObject go = new GameObject(name);
    go.transform.position = new Vector3(x, y, z);
    go.SetActive(active);
    return go;
}

// The Renderer is added before the script, so it sits ahead of the script in the object's
// component list.
T Rendered<T>(string name) where T : MonoBehaviour, new()
{
    GameObject go = Make(name);
    go.AddComponent<Renderer>();
    return go.AddComponent<T>();
}

// The TextMeshPro's text setter reports each line through Engine.Log, so whatever this script
// shows appears in the printed output.
T Text<T>(string name) where T : MonoBehaviour, new()
{
    T script = Rendered<T>(name);
    script.gameObject.AddComponent<TextMeshPro>();
    return script;
}

GameObject Bubble(string name)
{
    // Bubbles carry only a Renderer, so showing or hiding one is reported through the Renderer's
    // enabled setter.
    return Make(name).AddComponent<Renderer>().gameObject;
}

// A camera and a sign that faces it.
Camera cam = Make("Main Camera", 0, 2, -10).AddComponent<Camera>();
GameObject sign = Make("sign", 6, 1, 3);
sign.AddComponent<lookOut>().cam = cam;

// The speech bubbles.
Text<textEdit>("monologue");
Text<charlietextEdit1>("charlie 1 text");
Text<charlietextEdit2>("charlie 2 text").textbox = Bubble("charlie 2 bubble");
Text<charlietextedit3>("charlie 3 text").textbox = Bubble("charlie 3 bubble");
Text<charlietextedit5>("charlie 5 text").textbox = Bubble("charlie 5 bubble");
GameObject bubblePrefab = Bubble("bubble");
GameObject bubbleText = Make("bubble text");
bubbleText.AddComponent<TextMeshPro>();
// The text must be parented before Engine.Prefab runs, because Prefab walks the children it finds
// at that moment. A child attached afterwards would stay in the running scene.
bubbleText.transform.parent = bubblePrefab.transform;
// Only copies of the bubble made with Instantiate take part in frames; the prefab itself and its
// child stay out of the loop.
Engine.Prefab(bubblePrefab);
textEdit2 spawner = Make("bubble spawner").AddComponent<textEdit2>();
spawner.textBox = bubblePrefab;
spawner.spawnPos = Make("bench", 12, 0, 4).transform;

// Voices and music.
GameObject charlie = Make("charlie");
audioAwake5 voice = charlie.AddComponent<audioAwake5>();
voice.AudioSource = charlie.AddComponent<AudioSource>();
voice.voice = new AudioClip { name = "voice" };
voice.charlie5 = charlie;
// The cutscene starts inactive. AudioTests expects audioAwake5 to switch it on at about 182
// seconds and to hide the model and the speech object at the same time.
voice.cutscene = Make("cutscene", active: false);
voice.charloRen = Make("charlie model");
voice.charloRen.AddComponent<Renderer>();
voice.speechor = Make("speech");
GameObject random = Make("charlie random");
randAudioAwake rand = random.AddComponent<randAudioAwake>();
rand.charlieRand = new[] { new AudioClip { name = "hey" }, new AudioClip { name = "over here" }, new AudioClip { name = "this way" } };
rand.charlieRando = random;
rand.m_AudioSource = random.AddComponent<AudioSource>();
// disRand starts inactive. AudioTests expects randAudioAwake to activate it after about 4 seconds
// and to remove its own object after about 6.
rand.disRand = Make("disRand", active: false);
audioGame options = Make("options menu").AddComponent<audioGame>();
options.audioMixer1 = new AudioMixer("Volume");
options.audioMixer2 = new AudioMixer("Volume2");
options.audioMixer3 = new AudioMixer("Volume3");
AudioSource music = Make("Music").AddComponent<AudioSource>();
musicClass fadeButton = Make("fade button").AddComponent<musicClass>();

// The axe, the roots of three trees, and the forest that answers.
GameObject grassPrefab = Make("grassCollider 1");
grassPrefab.AddComponent<SphereCollider>();
grassPrefab.AddComponent<grassGrow>();
// Only clones run grassGrow. AxeChop names each clone "grassCollider 1(Clone)", which is the name
// Show looks up.
Engine.Prefab(grassPrefab);
// A plain Collider counts as a point, and each root's sphere has radius 1, so the axe touches a
// root only within 1 unit of it. From (0,0,-5) to root1 at (0,0,20) is 25 units, so nothing
// touches at the start.
GameObject axe = Make("axe", 0, 0, -5);
axe.AddComponent<Collider>();
AxeChop chop = axe.AddComponent<AxeChop>();
chop.grassCollider = grassPrefab;
GameObject[] roots = { Make("root1", 0, 0, 20), Make("root2", 40, 0, 20), Make("root3", 80, 0, 20) };
foreach (GameObject root in roots)
    root.AddComponent<SphereCollider>().radius = 1;
Renderer bush = Make("bush").AddComponent<Renderer>();
bush.gameObject.AddComponent<colorChange>().bS = chop;
Renderer field = Make("grass field").AddComponent<Renderer>();
field.gameObject.AddComponent<grassColor>().bS = chop;
Renderer ground = Make("ground").AddComponent<Renderer>();
ground.gameObject.AddComponent<groundChanger>().bS = chop;
Material clear = new Material { name = "clear", color = Color.clear };
Material opaque = new Material { name = "opaque", color = new Color(0.2f, 0.6f, 0.1f) };
// Both tufts have point colliders, so a grower sphere reaches a tuft once the distance is within
// its radius. The near tuft is about 6.3 units from root1 (√(6²+2²)) and falls inside the 20-unit
// radius that ForestTests sees the grower reach. The far tuft is 70 units away and stays outside.
Renderer[] tufts = { Make("grass near root1", 6, 0, 22).AddComponent<Renderer>(), Make("grass far away", 0, 0, 90).AddComponent<Renderer>() };
foreach (Renderer tuft in tufts)
{
    tuft.gameObject.AddComponent<Collider>();
    grassRend grass = tuft.gameObject.AddComponent<grassRend>();
    (grass.bS, grass.clear, grass.opaque) = (chop, clear, opaque);
}
Color green = new Color(0.2f, 0.5f, 0.1f), autumn = new Color(0.9f, 0.4f, 0.1f);
leafColor leaves = Rendered<leafColor>("leaves");
(leaves.bS, leaves.colorStart, leaves.leafColors, leaves.leavesOn, leaves.colorTime) = (chop, green, autumn, 0, 2);
leafColor1 leaves1 = Rendered<leafColor1>("leaves 1");
(leaves1.bS, leaves1.colorStart, leaves1.leafColors, leaves1.leavesOn, leaves1.colorTime) = (chop, green, autumn, 0, 1);
leafColor2 leaves2 = Rendered<leafColor2>("leaves 2");
(leaves2.bS, leaves2.colorStart, leaves2.leafColors, leaves2.leavesOn, leaves2.colorTime) = (chop, green, autumn, 0, 1);
leafColor3 leaves3 = Rendered<leafColor3>("leaves 3");
(leaves3.bS, leaves3.colorStart, leaves3.leafColors, leaves3.leavesOn, leaves3.colorTime) = (chop, green, autumn, 0, 1);
// These are collected only so that Show can print each renderer's state.
Renderer[] leafRenderers = { leaves.GetComponent<Renderer>(), leaves1.GetComponent<Renderer>(), leaves2.GetComponent<Renderer>(), leaves3.GetComponent<Renderer>() };
Renderer bigTree = Make("big red tree").AddComponent<Renderer>();
bigTree.gameObject.AddComponent<bigColorChange>().altColor2 = new Color(0.8f, 0.1f, 0.1f);

// The animals.
GameObject deer = Make("deer", 600, 0, 100);
// The stub agent walks straight toward its destination at 40 units per second, 0.625 per 1/64 s
// frame.
deer.AddComponent<NavMeshAgent>().speed = 40;
deer.AddComponent<moveNav>();
GameObject rabbit = Make("rabbit", 20, 0, 0);
rabbit.AddComponent<moveTime>().waitTime = 2;
GameObject fox = Make("fox", 30, 0, 30);
wayPointer walk = fox.AddComponent<wayPointer>();
walk.waypoints = new[] { Make("waypoint A", 30, 0, 40).transform, Make("waypoint B", 40, 0, 40).transform, Make("waypoint C", 40, 0, 30).transform };
(walk.minDist, walk.speed) = (0.5f, 4);

void Show()
{
    // A Renderer's default Material has no name, so Seen prints its colour instead. The clear and
    // opaque materials print their names.
    string Seen(Renderer r) => $"{r.gameObject.name} {(r.enabled ? "shown" : "hidden")} {r.material.name ?? r.material.color.ToString()}";
    // Find returns only active objects still in the scene, so this is null before the first chop
    // and after the clone is destroyed.
    GameObject grower = GameObject.Find("grassCollider 1(Clone)");
    Console.WriteLine($"{Time.time,7:F2}s  -- bush {bush.material.color}, grass field {field.material.color}, ground {ground.material.color}, big red tree {bigTree.material.color}");
    Console.WriteLine($"{Time.time,7:F2}s  -- {string.Join(", ", Array.ConvertAll(leafRenderers, Seen))}");
    Console.WriteLine($"{Time.time,7:F2}s  -- {string.Join(", ", Array.ConvertAll(tufts, Seen))}, grass collider radius {(grower == null ? "-" : grower.GetComponent<SphereCollider>().radius.ToString("F2"))}");
    Console.WriteLine($"{Time.time,7:F2}s  -- chops: root1 {chop.root1}, root2 {chop.root2}, root3 {chop.root3}, leaves {chop.leafCounter}; axe hits: {chop.getIsHit()}");
    Console.WriteLine($"{Time.time,7:F2}s  -- deer at {deer.transform.position} heading for {deer.GetComponent<NavMeshAgent>().destination}, rabbit at {rabbit.transform.position}, fox at {fox.transform.position}, sign faces {sign.transform.forward}");
}

void RunTo(float time)
{
    // Engine.Run keeps running 1/64 s frames while Time.time is below the target. RunTo(5) from 0
    // is exactly 320 frames.
    Engine.Run(time - Time.time);
}

Engine.Log = line => Console.WriteLine($"{Time.time,7:F2}s  {line}");
// This play happens before the first frame, so it is logged at time 0.00.
music.PlayOneShot(new AudioClip { name = "park theme" }); // the music plays on awake
RunTo(5);
Show();
// The swings go to roots[i % 3]: root1, root2, root3, then root1 again. OnTriggerEnter fires only
// on the frame contact begins, so holding the axe for a second counts one chop. The Show at 11+10i
// catches getIsHit true. Moving the axe back sends OnTriggerExit, so the Show at 12+10i sees it
// false.
for (int i = 0; i < 4; i++)
{
    RunTo(10 + 10 * i);
    Console.WriteLine($"{Time.time,7:F2}s  player swings the axe at {roots[i % 3].name}");
    axe.transform.position = roots[i % 3].transform.position;
    RunTo(11 + 10 * i);
    Show();
    axe.transform.position = new Vector3(0, 0, -5);
    RunTo(12 + 10 * i);
    Show();
}
RunTo(50);
Console.WriteLine($"{Time.time,7:F2}s  player presses G");
// The press is visible to Input.GetKeyDown only during the next frame, which is the first one that
// RunTo(60) runs.
Engine.Press(KeyCode.G);
RunTo(60);
options.SetVolume1(-10);
options.SetVolume2(-20);
options.SetVolume3(-30);
// Each mixer exposes only its own parameter name, so GetFloat with that name returns what the
// matching SetVolume wrote.
foreach ((AudioMixer mixer, string parameter) in new[] { (options.audioMixer1, "Volume"), (options.audioMixer2, "Volume2"), (options.audioMixer3, "Volume3") })
{
    mixer.GetFloat(parameter, out float value);
    Console.WriteLine($"{Time.time,7:F2}s  mixer {parameter} = {value}");
}
RunTo(70);
Console.WriteLine($"{Time.time,7:F2}s  player presses the music fade button");
fadeButton.findAudio();
RunTo(72);
// The volume is read 2 seconds after the button; the fade length comes from musicClass's
// secondsToFadeOut.
Console.WriteLine($"{Time.time,7:F2}s  music volume {music.volume:F2}");
RunTo(100);
Show();
RunTo(200);
Show();
