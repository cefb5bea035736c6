// Stand-in for the NGUI widget package: the widgets are plain components that keep what the
// scripts set. NGUI's click is the engine message OnClick, which the host sends.
using UnityEngine;

public class UILabel : MonoBehaviour { }

public class UISprite : MonoBehaviour { }

public class UITexture : MonoBehaviour { }

public class UISlider : MonoBehaviour
{
	public float value { get; set; }
}
