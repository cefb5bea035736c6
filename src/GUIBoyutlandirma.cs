/*
 * Rescales this transform every frame so its y scale is scaleOnRatio1.y times the screen aspect
 * ratio: at 1920x1080 with 0.1, y is about 0.178.
 */
using UnityEngine;

public class GUIBoyutlandirma : MonoBehaviour
{
	public Vector2 scaleOnRatio1 = new Vector2(0.1f, 0.1f);

	private Transform myTrans;
	private float widthHeightRatio;

	void Start()
	{
		myTrans = transform;

		SetScale();
	}

	void Update()
	{
		SetScale();
	}

	void SetScale()
	{
		widthHeightRatio = (float) Screen.width / Screen.height;

		myTrans.localScale = new Vector3(scaleOnRatio1.x, widthHeightRatio * scaleOnRatio1.y, 1);
	}
}
