// Stand-in for the JCar car base class that JControlledCar extends (not in the project, served by
// no registry). Written from JControlledCar's calls, not from any published version: wheels from
// the truck's WheelColliders (front ones steer), a gearbox with index 0 as reverse, and
// HandleMotor setting steer angle, motor torque on the driven wheels and brake torque.
using System.Linq;
using UnityEngine;

public enum JWheelType { Front, Back, All }

public class WheelData
{
	public WheelCollider col;
	public bool front;
}

public class JCar : MonoBehaviour
{
	public JWheelType wheelDrive = JWheelType.Back;
	public float[] gearRatios = { -4f, 4f, 2.5f, 1.8f, 1.3f, 1f };
	public float maxTorque = 400f;
	public float maxBrakeTorque = 1000f;
	public float maxSteerAngle = 35f;
	protected WheelData[] wheels = new WheelData[0];
	int gear = 1;

	public int CurrentGear => gear;

	/// <summary>The engine's rpm: the driven wheels' mean rpm times the gear's ratio.</summary>
	public float MotorRPM
	{
		get
		{
			WheelData[] driven = wheels.Where(Driven).ToArray();
			return driven.Length == 0 ? 0 : Mathf.Abs(driven.Average(w => w.col.rpm) * gearRatios[gear]);
		}
	}

	/// <summary>Takes the truck's WheelColliders; those ahead of its middle are the front wheels.</summary>
	protected void StartBase()
	{
		wheels = GetComponentsInChildren<WheelCollider>().Select(c => new WheelData { col = c, front = c.transform.localPosition.z > 0 }).ToArray();
	}

	bool Driven(WheelData w) => wheelDrive == JWheelType.All || (wheelDrive == JWheelType.Front) == w.front;

	protected void ShiftUp()
	{
		if (gear < gearRatios.Length - 1) gear++;
	}

	protected void ShiftDown()
	{
		if (gear > 0) gear--;
	}

	/// <summary>steer in -1..1 turns the front wheels; accel above 0 drives, below 0 brakes every wheel.</summary>
	protected void HandleMotor(float steer, float accel)
	{
		foreach (WheelData w in wheels)
		{
			if (w.front) w.col.steerAngle = steer * maxSteerAngle;
			w.col.motorTorque = accel > 0 && Driven(w) ? accel * maxTorque * gearRatios[gear] : 0;
			w.col.brakeTorque = accel < 0 ? -accel * maxBrakeTorque : 0;
		}
	}
}
