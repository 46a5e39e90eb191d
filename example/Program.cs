// The example host: builds the menu scene, then turns each line of standard input into clicks,
// typing, frames, saved values, physics and messages for the game's scripts.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Invariant culture makes float.Parse and the printed numbers use a dot as the decimal separator
// on any machine locale.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.BuildMenu();
AddTorque[] cars = new AddTorque[0];
string line;
while ((line = Console.ReadLine()) != null) {
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    // The text after the command word with its inner spaces kept, e.g. "click League table" gives
    // "League table"; click, type and string prefs need whole phrases.
    string rest = line.Trim().Substring(words[0].Length).Trim();
    try {
        switch (words[0]) {
            case "click": Host.clicks.Add(rest); break;
            case "type": Host.typed = rest; break;
            case "frames":
                // With no count one frame runs, and "frames 3" runs three; a count that is not a
                // number is reported as unreadable. Only the last frame's OnGUI pass is printed.
                for (int i = words.Length > 1 ? int.Parse(words[1]) : 1; i > 0; i--) Host.Frame();
                Host.drawn.ForEach(Console.WriteLine);
                foreach (AddTorque car in cars) PrintCar(car);
                // cars stays empty until a race command, so the camera, which LoadRace creates, is
                // looked up only once it exists.
                if (cars.Length > 0) {
                    GameObject camera = GameObject.Find("camera");
                    Console.WriteLine("camera at " + camera.transform.position + " looking at " + (camera.GetComponent("Follow") as Follow).exposed);
                }
                break;
            case "race": cars = Scenes.LoadRace(); break;
            case "send":
                // The numbers after the message become its int arguments, and a method is matched
                // by name and argument count.
                var results = Host.Send(Find(words[1]), words[2], words.Skip(3).Select(int.Parse).ToArray());
                // An empty list means no behaviour had such a method; void methods yield null and
                // so print nothing.
                if (results.Count == 0) Console.WriteLine("no receiver");
                else if (results.Any(r => r != null)) Console.WriteLine(string.Join(" ", results.Where(r => r != null)));
                break;
            case "pref":
                // A whole number is saved as an int; anything else is saved as the text after the
                // key with its spaces kept, e.g. "pref HumanPlayerName Racer One".
                if (int.TryParse(words[2], out int value)) PlayerPrefs.SetInt(words[1], value);
                else PlayerPrefs.SetString(words[1], rest.Substring(words[1].Length).Trim());
                break;
            case "speed": Find(words[1]).rigidbody.velocity = new Vector3(0, 0, float.Parse(words[2])); break;
            case "move": Find(words[1]).transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4])); break;
            case "axis": Host.axes[words[1]] = float.Parse(words[2]); break;
            default: throw new FormatException();
        }
    } catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException) {
        Console.WriteLine("cannot read: " + line);
    } catch (TargetInvocationException e) {
        // An exception thrown inside a script arrives wrapped by reflection's Invoke; the script's
        // own message is shown and reading goes on.
        Console.WriteLine("error: " + e.InnerException.Message);
    }
}

// A wrong object name becomes a FormatException, so the line is reported as unreadable.
static GameObject Find(string name) => GameObject.Find(name) ?? throw new FormatException();

static void PrintCar(AddTorque car) {
    WheelCollider[] wheels = {car.wheelColliderLeft, car.wheelColliderRight, car.wheelColliderLeftRear, car.wheelColliderRightRear};
    JointSpring spring = wheels[0].suspensionSpring;
    Console.WriteLine(car.car.name + ": motor " + string.Join(" ", wheels.Select(w => w.motorTorque)) + ", brake " + string.Join(" ", wheels.Select(w => w.brakeTorque)) + " (front left, front right, rear left, rear right)");
    Console.WriteLine("  mass " + car.rigidbody.mass + ", centre of mass " + car.rigidbody.centerOfMass + ", suspension " + wheels[0].suspensionDistance + " spring " + spring.spring + " damper " + spring.damper);
    // Only the forces added in the last frame, since Host.Frame empties the list before running
    // the scripts.
    Console.WriteLine("  anti-roll " + string.Join(", ", car.rigidbody.forces.Select(f => f.force + " at " + f.position)));
}
