/*
 * Tests the car and camera scripts in a race loaded on top of the menu scene. Saved upgrade levels
 * are set before Race(), input arrives as messages through Host.Send, and a frame then runs so the
 * scripts' per-frame methods act. Wheel torques and the forces kept by the Rigidbody stub are
 * compared with expected values. No physics runs, so speeds are set on the body by hand.
 */
using UnityEngine;
using Xunit;

public class CarTests {
    private AddTorque player, rival;

    public CarTests() {
        Host.Clear();
        Scenes.BuildMenu();
        // Set before any race loads, so the player's car is named inRaceCarAnna.
        PlayerPrefs.SetString("HumanPlayerName", "Anna");
    }

    private void Race() {
        AddTorque[] cars = Scenes.LoadRace();
        player = cars[0];
        rival = cars[1];
    }

    private static float[] Motor(AddTorque car) => new[] {car.wheelColliderLeft.motorTorque, car.wheelColliderRight.motorTorque, car.wheelColliderLeftRear.motorTorque, car.wheelColliderRightRear.motorTorque};

    private static float[] Brake(AddTorque car) => new[] {car.wheelColliderLeft.brakeTorque, car.wheelColliderRight.brakeTorque, car.wheelColliderLeftRear.brakeTorque, car.wheelColliderRightRear.brakeTorque};

    /// <summary>
    /// A message followed by a frame, so its effect shows in the torques read afterwards.
    /// </summary>
    private static void Send(AddTorque car, string message) {
        Host.Send(car.gameObject, message);
        Host.Frame();
    }

    [Fact]
    public void GasReleaseAndBrakeDriveTheWheels() {
        // Rival car choice 3 drives all four wheels, with the rear at 0.8 of the front (283.5 ×
        // 0.8 = 226.8); the player's default car drives the front only.
        PlayerPrefs.SetInt("OpoCarOpo1", 3);
        Race();
        Send(player, "Gas");
        Assert.Equal(new[] {257.04f, 257.04f, 0, 0}, Motor(player), (a, b) => System.Math.Abs(a - b) < 0.01f);
        player.rigidbody.velocity = new Vector3(0, 0, 30);
        // At speed 30 the player's torque is expected at half: 257.04 / 2 = 128.52.
        Host.Frame();
        Assert.Equal(128.52f, player.wheelColliderLeft.motorTorque, 0.01f);
        Send(rival, "Gas");
        Assert.Equal(new[] {283.5f, 283.5f, 226.8f, 226.8f}, Motor(rival), (a, b) => System.Math.Abs(a - b) < 0.01f);

        Send(player, "GasStop");
        Assert.Equal(new float[4], Motor(player));
        Send(player, "Brake");
        Assert.Equal(new[] {300f, 300f, 300f, 300f}, Brake(player));
        player.rigidbody.velocity = new Vector3(0, 0, 0.5f);
        // Near standstill with the brake held, the brake torque is released and the rear wheels
        // get negative torque, which is reverse.
        Host.Frame();
        Assert.Equal(new[] {0, 0, -151.2f, -151.2f}, Motor(player), (a, b) => System.Math.Abs(a - b) < 0.01f);
        Assert.Equal(new float[4], Brake(player));
        player.rigidbody.velocity = new Vector3(0, 0, 5);
        Host.Frame();
        Assert.True(Motor(player)[2] < 0);
        Send(player, "Gas");
        Assert.True(Motor(player)[0] > 0 && Motor(player)[2] == 0);
        player.rigidbody.velocity = new Vector3(0, 0, 0.5f);
        // No new Brake message is sent, so the brake is still held and dropping to 0.5 after
        // GasStop reverses again.
        Send(player, "GasStop");
        Assert.Equal(new[] {0, 0, -151.2f, -151.2f}, Motor(player), (a, b) => System.Math.Abs(a - b) < 0.01f);

        Send(player, "toggleGasOn");
        // Brake is sent without a frame so that Brake and Gas land in the same frame after
        // toggleGasOn; every torque is then expected at zero.
        Host.Send(player.gameObject, "Brake");
        Send(player, "Gas");
        Assert.Equal(new float[4], Motor(player));
        Assert.Equal(new float[4], Brake(player));
    }

    [Fact]
    public void RaceStartLoadsTheSavedUpgrades() {
        foreach ((string key, int level) in new[] {("PlayerSetHood", 4), ("PlayerSetEngine", 2), ("PlayerSetBrakes", 3), ("PlayerSetSuspension", 2), ("PlayerSetWeight", 1),
                ("OpoCarOpo1", 1), ("OpoTorqueOpo1", 1), ("OpoBrakeOpo1", 3), ("OpoSuspOpo1", 0), ("OpoWeightOpo1", 2)})
            PlayerPrefs.SetInt(key, level);
        Race();
        Assert.Equal(1496f, player.rigidbody.mass);
        Assert.Equal(-0.85f, player.rigidbody.centerOfMass.y);
        Assert.Equal(0.25f, player.wheelColliderRightRear.suspensionDistance);
        Assert.Equal(6000f, player.wheelColliderRightRear.suspensionSpring.spring);
        Assert.Equal(340f, player.wheelColliderLeft.suspensionSpring.damper);
        Send(player, "Gas");
        // Hood 4 drives the rear wheels too, again at 0.8 of the front: 373.32 × 0.8 ≈ 298.66.
        Assert.Equal(373.32f, player.wheelColliderLeft.motorTorque, 0.01f);
        Assert.Equal(298.66f, player.wheelColliderLeftRear.motorTorque, 0.01f);

        Assert.Equal(1900f, rival.rigidbody.mass);
        Assert.Equal(-0.7f, rival.rigidbody.centerOfMass.y);
        Assert.Equal(0.7f, rival.wheelColliderLeft.suspensionDistance);
        Assert.Equal(2500f, rival.wheelColliderLeft.suspensionSpring.spring);
        Send(rival, "Gas");
        Assert.Equal(291.86f, rival.wheelColliderRight.motorTorque, 0.01f);
        Assert.Equal(0f, rival.wheelColliderRightRear.motorTorque);

        foreach (AddTorque car in new[] {player, rival}) {
            // Speed 5 is above the 0.5 at which braking turned into reverse, so the brake torque
            // itself can be read.
            car.rigidbody.velocity = new Vector3(0, 0, 5);
            Host.Send(car.gameObject, "GasStop");
            Send(car, "Brake");
        }
        Assert.Equal(680f, player.wheelColliderLeft.brakeTorque);
        Assert.Equal(400f, rival.wheelColliderLeft.brakeTorque);
    }

    [Fact]
    public void AntiRollBarPushesTheCompressedSideUp() {
        Race();
        // The front left, pushed down to y 0.4, touches the ground (0.4 − 0.4 − 0.3 < 0), while
        // the rear left, lifted to 2, is off it (2 − 0.4 − 0.3 = 1.3). So three forces are
        // expected: two from the front bar and one from the rear bar, at the rear right.
        player.wheelColliderLeft.transform.position = new Vector3(-0.8f, 0.4f, 1.3f);
        player.wheelColliderLeftRear.transform.position = new Vector3(-0.8f, 2f, -1.3f);
        Host.Frame();
        var forces = player.rigidbody.forces;
        Assert.Equal(3, forces.Count);
        Assert.Equal(2857.14f, forces[0].force.y, 0.01f);
        Assert.Equal(-2857.14f, forces[1].force.y, 0.01f);
        Assert.Equal(player.wheelColliderRight.transform.position, forces[1].position);
        Assert.Equal(player.wheelColliderRightRear.transform.position, forces[2].position);
        Assert.Equal(2142.86f, forces[2].force.y, 0.01f);
    }

    [Fact]
    public void CameraFollowsTheCarAndMovesByTheAxes() {
        Race();
        Transform camera = GameObject.Find("camera").transform;
        // The camera starts at (0, 3, -8) looking at the car at (0, 0.5, 0), about 8.38 away.
        // Vertical = 1 moves it 0.1 along its view, so the car stays centred and only the distance
        // drops by 0.1.
        Host.axes["Vertical"] = 1;
        Host.Frame();
        Vector3 ahead = camera.InverseTransformPoint(player.transform.position);
        Assert.Equal(player.transform.position, (camera.gameObject.GetComponent("Follow") as Follow).exposed);
        Assert.True(System.Math.Abs(ahead.x) < 0.001f && System.Math.Abs(ahead.y) < 0.001f);
        Assert.Equal(new Vector3(0, 2.5f, -8).magnitude - 0.1f, ahead.z, 0.001f);
        Host.axes["Vertical"] = 0;
        // Horizontal = -1 moves the camera 0.1 along its own right axis, which here points along
        // world x.
        Host.axes["Horizontal"] = -1;
        Host.Frame();
        Assert.Equal(-0.1f, camera.position.x, 0.001f);
    }
}
