/*
 * Builds the game's scenes in code: one menu object carrying every menu script, and a race of two
 * cars with a following camera. Each builder adds all components and fills their fields before
 * calling Host.Awake and Host.Start. Those two calls reach only behaviours not yet woken or
 * started, so objects built earlier are not called again. LoadRace needs BuildMenu to have run
 * first, since it finds the menu's GeneralManager through the object name "menu".
 */
using UnityEngine;

// The scenes as the Unity editor would build and wire them.
public static class Scenes {
    public static GameObject BuildMenu() {
        GameObject menu = new GameObject("menu");
        menu.AddComponent<GeneralManager>();
        menu.AddComponent<LeagueData>();
        menu.AddComponent<GarrageManager>();
        menu.AddComponent<ArcadeData>();
        menu.AddComponent<InGameGUI>();
        menu.AddComponent<CareerMenu>();
        menu.AddComponent<LeagueTable>();
        menu.AddComponent<MainMenu>();
        Host.Awake();
        Host.Start();
        return menu;
    }

    // The race: the player's car, one rival and the camera; then the race starts.
    public static AddTorque[] LoadRace() {
        // With no saved player name the player's car is just "inRaceCar"; the rival stands 5 units
        // to the side.
        AddTorque[] cars = {BuildCar("inRaceCar" + PlayerPrefs.GetString("HumanPlayerName"), 0), BuildCar("Opo1", 5)};
        GameObject camera = new GameObject("camera");
        camera.transform.position = new Vector3(0, 3, -8);
        camera.AddComponent<Follow>().target = cars[0].transform;
        camera.AddComponent<Move1>();
        Host.Awake();
        Host.Start();
        (GameObject.Find("menu").GetComponent("GeneralManager") as GeneralManager).raceStarted = true;
        // Sent only after Start has run on both cars.
        foreach (AddTorque car in cars) Host.Send(car.gameObject, "raceStarted");
        return cars;
    }

    private static AddTorque BuildCar(string name, float x) {
        GameObject car = new GameObject(name);
        car.transform.position = new Vector3(x, 0.5f, 0);
        car.AddComponent<Rigidbody>();
        AddTorque torque = car.AddComponent<AddTorque>();
        torque.car = car;
        torque.carAudioSource = car.AddComponent<AudioSource>();
        // Wheels sit 0.8 to each side of the car's x and 1.3 ahead or behind, so for the rival at
        // x = 5 the front left is at (4.2, 0.6, 1.3).
        torque.wheelColliderLeft = Wheel(car, "FrontLeft", x - 0.8f, 1.3f);
        torque.wheelColliderRight = Wheel(car, "FrontRight", x + 0.8f, 1.3f);
        torque.wheelColliderLeftRear = Wheel(car, "RearLeft", x - 0.8f, -1.3f);
        torque.wheelColliderRightRear = Wheel(car, "RearRight", x + 0.8f, -1.3f);
        // Component order sets call order: each frame the front bar acts before the rear one.
        AntiRollBar front = car.AddComponent<AntiRollBar>();
        front.WheelL = torque.wheelColliderLeft;
        front.WheelR = torque.wheelColliderRight;
        AntiRollBar rear = car.AddComponent<AntiRollBar>();
        rear.WheelL = torque.wheelColliderLeftRear;
        rear.WheelR = torque.wheelColliderRightRear;
        return torque;
    }

    // A wheel is a child object, found as "car/wheel".
    private static WheelCollider Wheel(GameObject car, string name, float x, float z) {
        GameObject wheel = new GameObject(car.name + "/" + name);
        wheel.transform.position = new Vector3(x, 0.6f, z);
        WheelCollider collider = wheel.AddComponent<WheelCollider>();
        collider.radius = 0.4f;
        collider.suspensionDistance = 0.3f;
        return collider;
    }
}
