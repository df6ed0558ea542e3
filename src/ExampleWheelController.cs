/*
 * Spins a rigidbody about its local x axis while the up or down arrow is held, and sends its spin
 * rate, scaled and clamped, to a renderer's material.
 */
using UnityEngine;

public class ExampleWheelController : MonoBehaviour {
	public float acceleration;
	Rigidbody m_Rigidbody;

	void Start () {
		m_Rigidbody = GetComponent<Rigidbody> ();
		m_Rigidbody.maxAngularVelocity = 100.0f;
	}

	private static class Uniforms
	{
		internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
	}
	public Renderer motionVectorRenderer;
	void Update()
	{
		if (Input.GetKey (KeyCode.UpArrow))
		{
			m_Rigidbody.AddRelativeTorque (new Vector3 (-1.0f * acceleration, 0, 0), ForceMode.Acceleration);

		} else if (Input.GetKey (KeyCode.DownArrow))
		{
			m_Rigidbody.AddRelativeTorque (new Vector3 (1.0f * acceleration, 0, 0), ForceMode.Acceleration);
		}
		// A spin of -25 rad/s on x gives 0.25, and the clamp keeps the value sent to the shader
		// within ±0.25.
		var motionAmount = -m_Rigidbody.angularVelocity.x/100.0f;
		if (motionVectorRenderer)
		{
			motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(motionAmount, -.25f, .25f));
		}
	}
}
