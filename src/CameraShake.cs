using UnityEngine;

/// <summary>
/// Jolts the camera about its resting place for a moment when a bomb is tapped, then puts it back.
/// </summary>
public class CameraShake : MonoBehaviour {

	public float shakeTime = 0.5f;
	public float shakeAmount = 0.2f;

	Vector3 restPosition;
	float shakeLeft;

	void Start () {
		restPosition = transform.position;
	}

	public void Shake () {
		shakeLeft = shakeTime;
	}

	void Update () {
		if (shakeLeft > 0) {
			shakeLeft -= Time.deltaTime;
			// The last frame of the shake puts the camera back where it rests.
			if (shakeLeft > 0) {
				transform.position = restPosition + new Vector3 (Random.Range (-shakeAmount, shakeAmount), Random.Range (-shakeAmount, shakeAmount), 0);
			}
			else {
				transform.position = restPosition;
			}
		}
	}
}
