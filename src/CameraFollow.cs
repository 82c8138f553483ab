//摄像机跟随
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	public Transform cameraObject;//摄像机
	public bool isSpeedUp;

	public bool SpeedUpMode;

	public float total;

	private float height = 3.0f;//普通时摄像机高度
	private float speedUpHeight = 4.0f;//加速时摄像机高度
	
	/// <summary>
	/// Runs after Update, so the position uses where cameraObject ended up this frame; the camera
	/// keeps its own y and trails the target on z by an offset.
	/// </summary>
	void LateUpdate () {
		if (SpeedUpMode) {
			//加速到达加速时高度
			if (isSpeedUp) {
				// total climbs by frame time from 0 to 1, so the offset grows from height to
				// height+1, e.g. 3.5 at total 0.5; once past 1 it snaps to speedUpHeight and the
				// next frame starts the mirror-image return to height.
				if (total < 1.0f) {
					total += Time.deltaTime;
					transform.position = new Vector3(cameraObject.position.x, transform.position.y, cameraObject.position.z - height - total);
				}
				else {
					transform.position = new Vector3(cameraObject.position.x, transform.position.y, cameraObject.position.z - speedUpHeight);
					isSpeedUp = false;
					ComponentFactory.motoManager.motoControl.StopSpeedUp();
					total = 0.0f;
				}
			}
			//减速到达普通高度
			else {
				if (total < 1.0f) {
					total += Time.deltaTime;
					transform.position = new Vector3(cameraObject.position.x, transform.position.y, cameraObject.position.z - speedUpHeight + total);
				}
				else {
					transform.position = new Vector3(cameraObject.position.x, transform.position.y, cameraObject.position.z - height);
					SpeedUpMode = false;
					total = 0.0f;
					ComponentFactory.motoManager.motoControl.transform.FindChild("SpeedUp").transform.GetChild(0).GetComponent<ParticleEmitter>().emit = false;
				}
			}
		}
		else {
			transform.position = new Vector3(cameraObject.position.x, transform.position.y, cameraObject.position.z - height);
		}
	}
}
